/*
 * Console client that asks a WCF service for a DeskMesh with an empty name and prints its string
 * form, Name and ID. The call goes through a ClientBase proxy that forwards the contract method to
 * its channel.
 */
using System;
using System.ServiceModel;
using SerializationContract;

namespace Client
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Requesting...");
            // With no arguments, the binding and address come from the client endpoint in the
            // application's configuration.
            ServiceClient proxy = new ServiceClient();
            DeskMesh d = proxy.GetDeskMesh("");
            Console.WriteLine(d.ToString());
            Console.Write(d.Name);
            Console.Write(d.ID);
            Console.WriteLine("press any key to continue...");
            Console.Read();
        }
    }
    class ServiceClient : ClientBase<IDeskMesh>, IDeskMesh
    {

        public ServiceClient() { }
        public ServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) { }
        public ServiceClient(System.ServiceModel.Channels.Binding binding,
                             EndpointAddress address) :
            base(binding, address) { }

        #region IDeskMesh Members

        public DeskMesh GetDeskMesh(string name)
        {
            // Channel is the contract-typed channel that ClientBase builds, so this call is sent
            // to the service.
            return Channel.GetDeskMesh(name);
        }

        #endregion
    }
}
