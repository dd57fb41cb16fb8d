/*
 * Hosts the DeskMeshService WCF service in a console process, listening until console input
 * arrives.
 */
using System;
using System.ServiceModel;

namespace SerializationService.Host
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost host = new ServiceHost(typeof(DeskMeshService));
            host.Open();
            Console.WriteLine("Service starts to listen...");
            Console.WriteLine("Press any key to stop...");
            // Blocks until input arrives; Main then returns and the process ends.
            Console.Read();
        }
    }
}
