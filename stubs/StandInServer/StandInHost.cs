// The stand-in server for tests and local runs: hosts one in-memory StandInService over
// basicHttpBinding, the binding the client's App.config names, and its value listener. Not the real server.
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using WelreRel.Client.GUI.SKSrv;

namespace WelreRel.StandInServer
{
    /// <summary>A running stand-in; disposing it closes the host.</summary>
    public sealed class StandInHost : IDisposable
    {
        private readonly ServiceHost _host;
        private readonly StandInValueListener _values;

        private StandInHost(StandInService service, ServiceHost host, Uri address, StandInValueListener values)
        {
            this.Service = service;
            this._host = host;
            this._values = values;
            this.Address = address;
        }

        /// <summary>The service instance, so tests can look at what it holds.</summary>
        public StandInService Service { get; }

        /// <summary>http://localhost:PORT/WelreRelFrameworkServiceHost</summary>
        public Uri Address { get; }

        /// <summary>
        /// Hosts a new, empty stand-in (reference data only) on the given port, and its value listener
        /// on restPort, which then becomes its RESTServicePort setting (0 keeps the setting's 8800).
        /// </summary>
        public static StandInHost Start(int port, int restPort = 0)
        {
            Uri address = new Uri("http://localhost:" + port + "/WelreRelFrameworkServiceHost");
            StandInService service = new StandInService();
            if (restPort > 0)
                service.SaveSystemSettingByNameAndStringValue("RESTServicePort", restPort.ToString());
            ServiceHost host = new ServiceHost(service);

            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            host.AddServiceEndpoint(typeof(FrameworkService), binding, address);

            ServiceDebugBehavior debug = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debug == null)
            {
                debug = new ServiceDebugBehavior();
                host.Description.Behaviors.Add(debug);
            }
            debug.IncludeExceptionDetailInFaults = true;

            host.Open();
            service.StartInvoker();
            return new StandInHost(service, host, address, new StandInValueListener(service));
        }

        public void Dispose()
        {
            this._values.Dispose();
            this.Service.StopInvoker();
            try
            {
                this._host.Close();
            }
            catch (CommunicationException)
            {
                this._host.Abort();
            }
            catch (TimeoutException)
            {
                this._host.Abort();
            }
        }
    }
}
