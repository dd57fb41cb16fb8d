/*
 * Launches the built programs under mono as child processes and checks what they produce. The Mono
 * helper starts an exe from the test base directory in a chosen working folder, with standard
 * input and output redirected. The host test depends on call order: it waits for the host's
 * listening line, runs the client, then sends Enter to stop the host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        static Process Mono(string exe, string folder)
        {
            // Quoting the path keeps a base directory that contains spaces as a single argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            return Process.Start(info);
        }

        [Fact]
        public void SerializationWritesPersonAndSpouseToBothFiles()
        {
            // A random temporary folder serves as the working directory, so the XML files checked
            // afterwards can only come from this run.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (Process p = Mono("Serialization.exe", folder))
            {
                Assert.True(p.WaitForExit(60000));
                Assert.Equal(0, p.ExitCode);
            }
            foreach (string file in new[] { "person.xml", "person_serialization.xml" })
            {
                XElement person = XDocument.Load(Path.Combine(folder, file)).Root;
                // Matching on LocalName ignores any XML namespace, and Single fails when the
                // element is missing or repeated.
                Func<XElement, string, string> field = (e, name) => e.Elements().Single(c => c.Name.LocalName == name).Value;
                XElement spouse = person.Elements().Single(c => c.Name.LocalName == "Spouse");
                Assert.Equal(new[] { "123", "Aaron", "456", "Monica" },
                    new[] { field(person, "Id"), field(person, "Name"), field(spouse, "Id"), field(spouse, "Name") });
                // The value 343 must not appear anywhere in the written person element.
                Assert.DoesNotContain("343", person.ToString());
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ClientPrintsRecordFromRunningHostAndEnterStopsHost()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            using (Process host = Mono("SerializationServiceHost.exe", folder))
            {
                try
                {
                    // Waiting on the asynchronous read with a timeout makes a silent host fail the
                    // test after 60 seconds instead of hanging it.
                    Task<string> line = host.StandardOutput.ReadLineAsync();
                    Assert.True(line.Wait(60000));
                    Assert.Equal("Service starts to listen...", line.Result);

                    using (Process client = Mono("Client.exe", folder))
                    {
                        // Closing the client's input gives it end of input, so any read it makes
                        // from the console returns at once.
                        client.StandardInput.Close();
                        // Reading all output before WaitForExit stops a full output pipe from
                        // blocking the client.
                        string output = client.StandardOutput.ReadToEnd();
                        Assert.True(client.WaitForExit(60000));
                        Assert.Contains("ID:10\r\nName: Plastic Mesh\r\nUnit:Piece\r\n", output);
                        // The record text carries literal \r\n from ToString, while the line after
                        // it ends with the platform newline.
                        Assert.Contains("Number:4433" + Environment.NewLine + "Plastic Mesh10", output);
                    }

                    // An empty line acts as Enter, which stops the host.
                    host.StandardInput.WriteLine();
                    Assert.True(host.WaitForExit(30000));
                }
                finally
                {
                    // This kill stops a host that is still running after a failed assertion or
                    // timeout.
                    if (!host.HasExited)
                        host.Kill();
                }
            }
        }
    }
}
