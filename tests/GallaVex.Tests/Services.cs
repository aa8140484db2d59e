using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Newtonsoft.Json;
using Xunit;

namespace GallaVex.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a fresh data folder and the start program over the site folder,
    /// as real processes on loopback, and gives WCF clients of the three services, as the portal calls them.
    /// </summary>
    public class Services : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string Site = Path.Combine(Root, "src", "GallaVex");
        /// <summary>
        /// A new GUID per instance gives each run its own data folder.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), "gallavex-tests-" + Guid.NewGuid().ToString("N"));
        readonly Process standIn, start;
        public IFleetService Fleet { get; }
        public IOperationService Operation { get; }
        public IContractService Contract { get; }

        public Services()
        {
            Directory.CreateDirectory(data);
            standIn = Run(Path.Combine(Root, "stubs", "SqlServer", "bin", "SqlServerStandIn.exe"), "14330 \"" + data + "\"");
            WaitForPort(14330);
            start = Run(Path.Combine(Site, "bin", "GallaVex.Start.exe"), "\"" + Site + "\"");
            // Counts output lines starting with "listening" until there are three, one for each
            // client made below; a null line means the program's output ended, and this throws.
            for (int opened = 0; opened < 3;)
                opened += (start.StandardOutput.ReadLine() ?? throw new Exception("the start program ended")).StartsWith("listening") ? 1 : 0;
            Fleet = Client<IFleetService>("FleetService.svc");
            Operation = Client<IOperationService>("OperationService.svc");
            Contract = Client<IContractService>("ContractService.svc");
        }

        /// <summary>Writes NAME.json: the rows the stand-in answers for that procedure, table or view.</summary>
        public void Rows(string name, params object[] rows)
        {
            File.WriteAllText(Path.Combine(data, name + ".json"), JsonConvert.SerializeObject(rows));
        }

        /// <summary>Deletes the rows and the journal of earlier tests.</summary>
        public void Reset()
        {
            // This also removes journal.txt, so Journal returns an empty string until new
            // statements arrive.
            foreach (string file in Directory.GetFiles(data))
                File.Delete(file);
        }

        /// <summary>The statements the services sent since the last Reset, one a line.</summary>
        public string Journal()
        {
            string path = Path.Combine(data, "journal.txt");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public string AppData(string file)
        {
            return Path.Combine(Site, "App_Data", file);
        }

        static T Client<T>(string path)
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            // The channel is only created here; the raised MaxReceivedMessageSize lets large
            // replies through.
            return new ChannelFactory<T>(binding, new EndpointAddress("http://127.0.0.1:8733/" + path)).CreateChannel();
        }

        static Process Run(string exe, string arguments)
        {
            // Standard output is redirected so the constructor can read the start program's
            // listening lines.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(info);
        }

        static void WaitForPort(int port)
        {
            // 600 tries with 100 ms sleeps allow about a minute before the timeout.
            for (int i = 0; i < 600; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("nothing listens on port " + port);
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries one parent at a time until a folder holds
            // GallaVex.sln.
            while (!File.Exists(Path.Combine(dir, "GallaVex.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public void Dispose()
        {
            foreach (Process process in new[] { start, standIn }.Where(p => p != null && !p.HasExited))
                process.Kill();
            Directory.Delete(data, true);
        }
    }

    /// <summary>
    /// xUnit creates one Services for all test classes marked with this collection, so they share
    /// the processes and must call Reset themselves.
    /// </summary>
    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<Services>
    {
    }
}
