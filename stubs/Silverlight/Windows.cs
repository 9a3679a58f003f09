// Stand-in for the Silverlight 4 runtime: System.Windows (application, deployment, element tree,
// XAML loading, bindings), System.Windows.Data, System.Windows.Browser, System.Windows.Threading.
// No rendering: elements only keep their tree, DataContext, names and events.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xaml;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: InternalsVisibleTo("Telerik.Windows.Controls")]
[assembly: InternalsVisibleTo("PluginHost")]

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup() { Startup?.Invoke(this, new StartupEventArgs()); }
        internal void OnExit() { Exit?.Invoke(this, EventArgs.Empty); }

        // As Silverlight does, an exception thrown by a handler goes to UnhandledException.
        internal static void Report(Exception ex)
        {
            var a = new ApplicationUnhandledExceptionEventArgs(ex, false);
            Current?.UnhandledException?.Invoke(Current, a);
            if (!a.Handled) Console.Error.WriteLine("Unhandled exception: " + ex);
        }

        // Loads /Assembly;component/path.xaml (an embedded resource named path) onto component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string s = resourceLocator.OriginalString.TrimStart('/');
            int i = s.IndexOf(";component/", StringComparison.Ordinal);
            string name = s.Substring(0, i);
            var asm = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == name);
            var scope = new NameScope();
            using (var st = asm.GetManifestResourceStream(s.Substring(i + 11)))
            using (var xml = System.Xml.XmlReader.Create(st))
            {
                var schema = new Schema(asm);
                var r = new XamlXmlReader(xml, schema);
                var w = new XamlObjectWriter(schema, new XamlObjectWriterSettings { RootObjectInstance = component, ExternalNameScope = scope, RegisterNamesOnExternalNamescope = true, XamlSetValueHandler = SetBinding });
                XamlServices.Transform(r, w);
            }
            foreach (var n in scope) if (n.Value is FrameworkElement e) e.Name = n.Key; // Mono sets no Name
            if (component is FrameworkElement fe) fe.Scope = scope;
        }

        static void SetBinding(object target, XamlSetValueEventArgs e)
        {
            var b = e.Value as BindingExtension;
            if (b != null) { b.Attach((FrameworkElement)target, (PropertyInfo)e.Member.UnderlyingMember); e.Handled = true; }
        }

        class NameScope : Dictionary<string, object>, INameScope
        {
            public void RegisterName(string name, object scopedElement) { this[name] = scopedElement; }
            public void UnregisterName(string name) { Remove(name); }
            public object FindName(string name) { object o; return TryGetValue(name, out o) ? o : null; }
        }

        // Telerik's assemblies (…Input, …Docking, …Navigation) all map to the one Telerik stand-in.
        // Mono looks up the owner of an attached property (Grid.Row) in the element's namespace:
        // what is not found there is looked up in the presentation namespace.
        class Schema : XamlSchemaContext
        {
            const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            readonly string local;
            // Mono ignores LocalAssembly: a clr-namespace without assembly= means the loading one.
            internal Schema(Assembly local) { this.local = ";assembly=" + local.GetName().Name; }
            protected override XamlType GetXamlType(string xamlNamespace, string name, params XamlType[] typeArguments)
            {
                if (xamlNamespace.StartsWith("clr-namespace:") && !xamlNamespace.Contains(";")) xamlNamespace += local;
                XamlType t = null;
                try { t = base.GetXamlType(xamlNamespace, name, typeArguments); }
                catch (Exception) when (xamlNamespace != Presentation) { }
                return t == null || t.IsUnknown ? base.GetXamlType(Presentation, name, typeArguments) : t;
            }
            protected override Assembly OnAssemblyResolve(string assemblyName)
            {
                return base.OnAssemblyResolve(assemblyName.StartsWith("Telerik.Windows.Controls") ? "Telerik.Windows.Controls" : assemblyName);
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public static class MessageBox
    {
        /// <summary>
        /// Returns as soon as the text is printed, where Silverlight shows a modal dialog and
        /// blocks the caller until it is closed.
        /// </summary>
        public static void Show(string messageText) { Console.WriteLine("MessageBox: " + messageText); }
    }

    public class UIElement { }

    [RuntimeNameProperty("Name")]
    public class FrameworkElement : UIElement
    {
        object dataContext;
        bool hasDataContext;
        internal bool IsLoaded;
        internal IDictionary<string, object> Scope;
        internal List<BindingExtension.Bound> Bindings;

        public string Name { get; set; }
        public FrameworkElement Parent { get; private set; }
        public event RoutedEventHandler Loaded;

        public object DataContext
        {
            get { return hasDataContext ? dataContext : Parent?.DataContext; }
            set { dataContext = value; hasDataContext = true; Refresh(); }
        }

        // XAML attributes with no behaviour here.
        public string Width { get; set; }
        public string Height { get; set; }
        public string Margin { get; set; }
        public string Background { get; set; }

        public object FindName(string name)
        {
            for (var e = this; e != null; e = e.Parent)
                if (e.Scope != null) { object o; return e.Scope.TryGetValue(name, out o) ? o : null; }
            return null;
        }

        internal virtual IEnumerable Kids() { yield break; }

        internal void Attach(object child)
        {
            var fe = child as FrameworkElement;
            if (fe == null) return;
            fe.Parent = this;
            fe.Refresh();
            if (IsLoaded) fe.Load();
        }

        internal void Detach(object child)
        {
            var fe = child as FrameworkElement;
            if (fe == null || fe.Parent != this) return;
            fe.Parent = null;
            fe.Unload();
            fe.Refresh();
        }

        // Loaded is raised when the element joins a loaded tree, parents before children.
        internal void Load()
        {
            if (IsLoaded) return;
            IsLoaded = true;
            try { Loaded?.Invoke(this, new RoutedEventArgs()); } catch (Exception e) { Application.Report(e); }
            foreach (var k in Kids().OfType<FrameworkElement>().ToList()) k.Load();
        }

        void Unload()
        {
            IsLoaded = false;
            foreach (var k in Kids().OfType<FrameworkElement>()) k.Unload();
        }

        // Re-evaluates the bindings of this subtree against the inherited DataContext.
        void Refresh()
        {
            if (Bindings != null) foreach (var b in Bindings) b.Update();
            foreach (var k in Kids().OfType<FrameworkElement>()) if (!k.hasDataContext) k.Refresh();
        }

        // A property with a TwoWay binding was set: write it back to the source.
        internal void Changed(string property)
        {
            if (Bindings != null) foreach (var b in Bindings) if (b.Property.Name == property) b.Back();
        }

        internal void Dump(StringBuilder sb, int depth)
        {
            sb.Append(' ', 2 * depth).Append(GetType().Name);
            if (Name != null) sb.Append(' ').Append(Name);
            sb.AppendLine(Info());
            foreach (var l in Lines()) sb.Append(' ', 2 * depth + 2).AppendLine(l);
            foreach (var k in Kids().OfType<FrameworkElement>()) k.Dump(sb, depth + 1);
        }

        internal virtual string Info() { return ""; }
        internal virtual IEnumerable<string> Lines() { yield break; }

        // Property path a.b.c on an object.
        internal static object Eval(object o, string path)
        {
            if (!string.IsNullOrEmpty(path))
                foreach (var p in path.Split('.')) o = o?.GetType().GetProperty(p)?.GetValue(o);
            return o;
        }

        // Text for a value: its own ToString, or Type(Property=value, ...) for plain classes.
        internal static string Format(object o, int depth = 2)
        {
            if (o == null) return "";
            var t = o.GetType();
            if (o is string || depth == 0 || t.GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object)) return o.ToString();
            return t.Name + "(" + string.Join(", ", t.GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => p.Name + "=" + Format(p.GetValue(o), depth - 1))) + ")";
        }
    }
}

namespace System.Windows.Data
{
    public enum BindingMode { OneWay, OneTime, TwoWay }

    /// <summary>
    /// Only Path is kept; Silverlight's Binding also carries Mode, Source, Converter and other
    /// settings, which code here cannot set.
    /// </summary>
    public class Binding
    {
        public Binding() { }
        public Binding(string path) { Path = path; }
        public string Path { get; set; }
    }
}

namespace System.Windows
{
    // {Binding Path, Mode=TwoWay} in XAML. (Mono's System.Xaml fails on markup extensions whose
    // type name is shorter than 9 letters, hence the Extension name; Binding stays a plain class.)
    public class BindingExtension : MarkupExtension
    {
        public BindingExtension() { }
        public BindingExtension(string path) { Path = path; }
        [ConstructorArgument("path")]
        public string Path { get; set; }
        public Data.BindingMode Mode { get; set; }

        // Mono's writer offers no IProvideValueTarget: the extension itself is the value, and
        // LoadComponent's XamlSetValueHandler, which sees the target, attaches it there.
        public override object ProvideValue(IServiceProvider serviceProvider) { return this; }

        internal void Attach(FrameworkElement fe, PropertyInfo property)
        {
            var b = new Bound { Target = fe, Property = property, Path = Path, Mode = Mode };
            (fe.Bindings ?? (fe.Bindings = new List<Bound>())).Add(b);
            b.Update();
        }

        internal class Bound
        {
            internal FrameworkElement Target;
            internal PropertyInfo Property;
            internal string Path;
            internal Data.BindingMode Mode;
            object source;
            bool busy;

            internal void Update()
            {
                var s = Target.DataContext;
                if (s != source)
                {
                    if (source is INotifyPropertyChanged o) o.PropertyChanged -= OnChanged;
                    source = s;
                    if (s is INotifyPropertyChanged n && Mode != Data.BindingMode.OneTime) n.PropertyChanged += OnChanged;
                }
                Push();
            }

            /// <summary>
            /// Only a notification whose name equals the whole Path pushes again, where Silverlight
            /// also updates on a change to any step of a dotted path and on a null or empty name,
            /// which means all properties changed.
            /// </summary>
            void OnChanged(object sender, PropertyChangedEventArgs e) { if (e.PropertyName == Path) Push(); }

            void Push()
            {
                if (busy || source == null) return;
                busy = true;
                try
                {
                    var v = FrameworkElement.Eval(source, Path);
                    // A value whose type differs from the property's, other than one turned to
                    // string, goes to SetValue unchanged, so a mismatch throws, where Silverlight
                    // converts it or reports a binding error without throwing.
                    Property.SetValue(Target, Property.PropertyType == typeof(string) ? v?.ToString() : v);
                }
                finally { busy = false; }
            }

            internal void Back()
            {
                if (busy || source == null || Mode != Data.BindingMode.TwoWay) return;
                busy = true;
                try
                {
                    var p = source.GetType().GetProperty(Path);
                    var v = Property.GetValue(Target);
                    p.SetValue(source, v == null || p.PropertyType.IsInstanceOfType(v) ? v : Convert.ChangeType(v, p.PropertyType));
                }
                finally { busy = false; }
            }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Returns nothing, and the action does not run by itself: it waits in the queue until the
        /// host calls Run, whereas Silverlight's BeginInvoke returns a DispatcherOperation and the
        /// UI thread runs the work on its own.
        /// </summary>
        public void BeginInvoke(Action a)
        {
            lock (queue) { queue.Enqueue(a); Monitor.PulseAll(queue); }
        }

        // Runs the queued work; with none queued, first waits up to `wait` for some. True if any ran.
        internal bool Run(TimeSpan wait)
        {
            bool ran = false;
            for (; ; )
            {
                Action a;
                lock (queue)
                {
                    if (queue.Count == 0 && !ran && wait > TimeSpan.Zero) Monitor.Wait(queue, wait);
                    if (queue.Count == 0) return ran;
                    a = queue.Dequeue();
                }
                ran = true;
                try { a(); } catch (Exception e) { Application.Report(e); }
            }
        }
    }

    // Posts to the dispatcher, as Silverlight's UI thread context does; the plug-in host installs it, so
    // work posted through AsyncOperationManager (a service proxy's Completed) runs when the host pumps.
    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        readonly Dispatcher dispatcher;
        public DispatcherSynchronizationContext(Dispatcher dispatcher) { this.dispatcher = dispatcher; }
        /// <summary>
        /// Send is not overridden, so the base class runs the callback at once on the calling
        /// thread, where Silverlight's context runs it on the dispatcher's thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) { dispatcher.BeginInvoke(() => d(state)); }
        public override SynchronizationContext CreateCopy() { return this; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The page's script engine: the script is written to standard error.
    public class HtmlWindow
    {
        /// <summary>
        /// Always returns null, where Silverlight runs the script in the page and returns its
        /// result.
        /// </summary>
        public object Eval(string code) { Console.Error.WriteLine(code); return null; }
    }
}

// Namespaces that the client names only in using directives.
namespace System.Windows.Ink { class Marker { } }
namespace System.Windows.Media.Animation { class Marker { } }
namespace System.Windows.Documents { class Marker { } }
