// Stand-in for the Silverlight runtime: only the members that src/ and its XAML use. Nothing is
// drawn; LoadComponent builds the element tree from the embedded .xaml, as the runtime does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }
        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();

        internal void RaiseStartup() { Startup?.Invoke(this, new StartupEventArgs()); }
        internal void RaiseExit() { Exit?.Invoke(this, EventArgs.Empty); }

        internal bool RaiseUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>
        /// Builds the children of the XAML root named by the uri's last segment into component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(path.Substring(path.LastIndexOf('/') + 1)))
            {
                FrameworkElement root = component as FrameworkElement;
                AddChildren(XElement.Load(stream), component, root != null ? root.Names : new Dictionary<string, object>());
            }
        }

        private static void AddChildren(XElement xml, object parent, Dictionary<string, object> names)
        {
            foreach (XElement child in xml.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length == 2)
                {
                    // A property element such as Grid.RowDefinitions fills the collection it names.
                    IList collection = parent.GetType().GetProperty(parts[1]).GetValue(parent) as IList;
                    foreach (XElement item in child.Elements())
                        collection.Add(Create(item, names));
                }
                else if (parent is UserControl)
                    ((UserControl)parent).Content = (FrameworkElement)Create(child, names);
                else
                    ((Grid)parent).Children.Add((FrameworkElement)Create(child, names));
            }
        }

        private static object Create(XElement xml, Dictionary<string, object> names)
        {
            string ns = xml.Name.NamespaceName == Presentation ? "System.Windows.Controls"
                : xml.Name.NamespaceName.Split(';')[0].Substring("clr-namespace:".Length);
            // Unlike the Silverlight XAML parser, this stub ignores the assembly named in a
            // clr-namespace and looks up every type in its own assembly.
            object element = Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + "." + xml.Name.LocalName, true));
            XAttribute name = xml.Attribute(Xaml + "Name");
            if (name != null)
                names[name.Value] = element;
            AddChildren(xml, element, names);
            return element;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex) { ExceptionObject = ex; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Silverlight runs the action later on the UI thread's message loop; this stub only queues
        /// it until the host calls RunQueued after an event.
        /// </summary>
        public void BeginInvoke(Action a) { queue.Enqueue(a); }

        internal void RunQueued()
        {
            while (queue.Count > 0)
                queue.Dequeue()();
        }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded() { Loaded?.Invoke(this, new RoutedEventArgs()); }

        public object FindName(string name)
        {
            object element;
            return Names.TryGetValue(name, out element) ? element : null;
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
    }

    public class RowDefinition
    {
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// The browser's script engine: the script goes to standard error, as to a script console.
        /// </summary>
        public object Eval(string code)
        {
            // Silverlight's Eval runs the script in the browser and returns its result; this stub
            // only writes the script to standard error and always returns null.
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink { }
namespace System.Windows.Documents { }
namespace System.Windows.Media.Animation { }
