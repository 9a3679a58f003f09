// Stand-in for the Silverlight plug-in in the browser: starts the client's Application, raises
// Startup and Loaded, runs the dispatcher, and drives the UI by element names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace PluginHost
{
    public static class Plugin
    {
        public static Application App { get; private set; }
        public static FrameworkElement Root { get { return (FrameworkElement)App.RootVisual; } }

        // Creates the assembly's Application subclass, raises Startup, then Loaded on RootVisual.
        public static void Start(Assembly client)
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Deployment.Current.Dispatcher));
            App = (Application)Activator.CreateInstance(client.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
            Do(() => App.OnStartup());
            Do(() => Root.Load());
        }

        // The first element named so, depth first from RootVisual across every view's name scope.
        public static FrameworkElement Find(string name)
        {
            var e = All(Root).FirstOrDefault(f => f.Name == name);
            if (e == null) throw new ArgumentException("no element named " + name);
            return e;
        }

        static IEnumerable<FrameworkElement> All(FrameworkElement e)
        {
            return new[] { e }.Concat(e.Kids().OfType<FrameworkElement>().SelectMany(All));
        }

        public static void Click(string name) { var b = (Button)Find(name); Do(() => b.OnClick()); }
        public static void Select(string name, int index) { var s = (Selector)Find(name); Do(() => s.SelectedIndex = index); }
        public static void Text(string name, string value) { var t = (TextBox)Find(name); Do(() => t.Text = value); }

        // The element tree as indented text.
        public static string Show()
        {
            var sb = new StringBuilder();
            Root.Dump(sb, 0);
            return sb.ToString();
        }

        // Runs the dispatcher's queued work (posted work and service completions).
        public static bool Pump() { return Pump(TimeSpan.Zero); }

        // As Pump, but with nothing queued first waits up to timeout for work to arrive.
        public static bool Pump(TimeSpan timeout) { return Deployment.Current.Dispatcher.Run(timeout); }

        // A handler's exception goes to Application.UnhandledException; then queued work runs.
        static void Do(Action a)
        {
            try { a(); } catch (Exception e) { Application.Report(e); }
            Pump();
        }

        // Reads actions, one a line: click NAME, select NAME INDEX, text NAME VALUE, show.
        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var w = line.Trim().Split(new[] { ' ' }, 3);
                try
                {
                    switch (w[0])
                    {
                        case "click": Click(w[1]); break;
                        case "select": Select(w[1], int.Parse(w[2])); break;
                        case "text": Text(w[1], w.Length > 2 ? w[2] : ""); break;
                        case "show": output.Write(Show()); break;
                        case "": break;
                        default: throw new ArgumentException("unknown action " + w[0]);
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(line + ": " + e.Message);
                }
                output.Flush();
            }
            Do(() => App.OnExit());
        }
    }
}
