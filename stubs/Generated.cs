// What the Silverlight build generates from App.xaml and MainPage.xaml: InitializeComponent loads
// the XAML, then each x:Name field is looked up by name.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BISampleApplication
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BISampleApplication;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal Grid xContentGrid;
        internal RadGridView xRadGrid;
        internal RadChart xRadChart;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BISampleApplication;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            xContentGrid = (Grid)FindName("xContentGrid");
            xRadGrid = (RadGridView)FindName("xRadGrid");
            xRadChart = (RadChart)FindName("xRadChart");
        }
    }
}
