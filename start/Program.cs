using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace GallaVex.Start
{
    /// <summary>
    /// Does the host's part for the three services, as IIS does in production: an ASP.NET application
    /// domain over the site folder, HttpContext.Current set there (each service maps App_Data through it),
    /// and one ServiceHost a service, on the endpoints of the site's Web.config.
    /// Usage: GallaVex.Start.exe [site folder]; the site folder defaults to the one above this bin/.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string site = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            Hosts hosts = (Hosts)ApplicationHost.CreateApplicationHost(typeof(Hosts), "/", site);
            foreach (string address in hosts.Open())
                Console.WriteLine("listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class Hosts : MarshalByRefObject
    {
        static readonly List<ServiceHost> opened = new List<ServiceHost>();

        public string[] Open()
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));
            List<string> addresses = new List<string>();
            foreach (object service in new object[] { new FleetService(), new OperationService(), new ContractService() })
            {
                ServiceHost host = new ServiceHost(service);
                host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
                host.Open();
                opened.Add(host);
                foreach (var endpoint in host.Description.Endpoints)
                    addresses.Add(endpoint.Address.ToString());
            }
            return addresses.ToArray();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
