// Stand-in for the Silverlight plug-in in the browser: the start program.
// mono PluginHost.exe [path/to/BIDashboard.dll [path/to/ServiceReferences.ClientConfig]]
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PluginHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            var dll = AppDomain.CurrentDomain.GetData("plugin") as string;
            if (dll != null) return Run(dll);
            // The client runs in its own domain, configured by its ServiceReferences.ClientConfig.
            dll = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../BIDashboard/bin/BIDashboard.dll"));
            var dir = Path.GetDirectoryName(dll);
            var config = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(dir, "../ServiceReferences.ClientConfig"));
            var domain = AppDomain.CreateDomain("plugin", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = config });
            domain.SetData("plugin", dll);
            return domain.ExecuteAssembly(typeof(Program).Assembly.Location, args);
        }

        // Kept out of Main: the first domain has no Silverlight.dll to load.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static int Run(string dll)
        {
            Plugin.Start(Assembly.LoadFrom(dll));
            Plugin.Run(Console.In, Console.Out);
            return 0;
        }
    }
}
