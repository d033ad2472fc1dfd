// Stand-in for the Silverlight plug-in: it starts the application, then prints what the page
// shows as text instead of drawing it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using BISampleApplication;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace System.Windows.Interop
{
    public static class Host
    {
        public static void Main()
        {
            App app = new App();
            Start(app);
            Print(app.RootVisual);
            Raise(app, app.RaiseExit);
        }

        /// <summary>
        /// Raises Startup, then Loaded on the root visual, as the plug-in does once the page is shown.
        /// </summary>
        public static void Start(Application app)
        {
            Raise(app, app.RaiseStartup);
            Raise(app, () => app.RootVisual?.RaiseLoaded());
        }

        /// <summary>
        /// An exception from a handler goes to UnhandledException and is rethrown unless a handler
        /// marked it handled; what the handlers queued on the dispatcher runs after the event.
        /// </summary>
        private static void Raise(Application app, Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                if (!app.RaiseUnhandledException(ex))
                    throw;
            }
            Deployment.Current.Dispatcher.RunQueued();
        }

        private static void Print(FrameworkElement element)
        {
            switch (element)
            {
                case UserControl control:
                    Print(control.Content);
                    break;
                case Grid grid:
                    foreach (FrameworkElement child in grid.Children)
                        Print(child);
                    break;
                case RadGridView gridView when gridView.ItemsSource != null:
                    object[] rows = gridView.ItemsSource.Cast<object>().ToArray();
                    Console.WriteLine("Grid: {0} rows", rows.Length);
                    PropertyInfo[] columns = rows[0].GetType().GetProperties();
                    Console.WriteLine(string.Join("\t", columns.Select(c => c.Name)));
                    foreach (object row in rows)
                        Console.WriteLine(string.Join("\t", columns.Select(c => c.GetValue(row))));
                    break;
                case RadChart chart when chart.ItemsSource != null:
                    List<List<DataPoint>> series = chart.Series;
                    for (int i = 0; i < chart.SeriesMappings.Count; i++)
                    {
                        SeriesDefinition definition = chart.SeriesMappings[i].SeriesDefinition;
                        List<DataPoint> points = series[i];
                        Console.WriteLine("Chart: {0} series of {1} points", definition.GetType().Name, points.Count);
                        Console.WriteLine("category\tvalue");
                        foreach (DataPoint point in points)
                            Console.WriteLine("{0}\t{1}", point.XCategory, definition.ShowItemLabels ? point.YValue.ToString("0.##") : "");
                    }
                    break;
            }
        }
    }
}
