// Stands in for IIS/ASP.NET: hosts the WCF service that a web root's BIDataService.svc names, under
// that root's Web.config, on http://127.0.0.1:PORT/BIDataService.svc until Enter, Ctrl-C or SIGTERM.
// Usage: mono WebHost.exe WEBROOT [PORT]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace WebHost
{
    public class Program : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[0]), data = Path.Combine(root, "App_Data");
            string db = Path.Combine(data, "CompanyInfo.db");
            if (!File.Exists(db))
                using (var c = new SqliteConnection("Data Source=" + db))
                using (var cmd = new SqliteCommand(File.ReadAllText(Path.Combine(data, "CompanyInfo.sql")), c))
                {
                    c.Open();
                    cmd.ExecuteNonQuery();
                }
            var domain = AppDomain.CreateDomain("web", null, new AppDomainSetup { ApplicationBase = root, PrivateBinPath = "bin", ConfigurationFile = Path.Combine(root, "Web.config") });
            domain.SetData("DataDirectory", data + "/");
            var host = (Program)domain.CreateInstanceFromAndUnwrap(typeof(Program).Assembly.Location, typeof(Program).FullName);
            Console.WriteLine("Listening on " + host.Open(root, args.Length > 1 ? int.Parse(args[1]) : 8090) + "; Enter or Ctrl-C stops.");
            // Ctrl-C and SIGTERM end the process as they do by default; without standard input, only they do.
            if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            Environment.Exit(0);
        }

        public string Open(string root, int port)
        {
            string name = Regex.Match(File.ReadAllText(Path.Combine(root, "BIDataService.svc")), "Service=\"([^\"]+)\"").Groups[1].Value;
            Type type = Directory.GetFiles(Path.Combine(root, "bin"), "*.dll").Select(f => Assembly.LoadFrom(f).GetType(name)).First(t => t != null);
            var host = new ServiceHost(type, new Uri("http://127.0.0.1:" + port + "/BIDataService.svc"));
            host.Open();
            return host.BaseAddresses[0].ToString();
        }
    }
}
