/*
 * Generates sample data in memory and shows it in a Telerik grid and scatter chart after the page
 * loads. The load handler fills the grid with orders, then maps order properties to chart axes and
 * gives the chart its own order list. GetCustomers and GetSalesPeople build other sample
 * collections in the same way.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace BISampleApplication
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // GetOrders runs here and again for the chart, so the grid and the chart each hold a
            // separate collection of 60 orders with their own random amounts.
            xRadGrid.ItemsSource = GetOrders();
            //load chart
            SeriesMapping seriesMapping = new SeriesMapping();
            ScatterSeriesDefinition scatterDefinition = new ScatterSeriesDefinition() { ShowItemLabels=true,ShowItemToolTips=true   };
            seriesMapping.SeriesDefinition = scatterDefinition;

            // Amount goes on the value axis and salesID on the category axis, giving one column
            // of points per salesperson.
            ItemMapping amountMapping = new ItemMapping("amount", DataPointMember.YValue);
            ItemMapping salesIDMapping = new ItemMapping("salesID", DataPointMember.XCategory);
            seriesMapping.ItemMappings.Add(amountMapping);
            seriesMapping.ItemMappings.Add(salesIDMapping);
            xRadChart.SeriesMappings.Add(seriesMapping);
            xRadChart.ItemsSource = GetOrders();
        }

        public ObservableCollection<Order> GetOrders()
        {
            ObservableCollection<Order> orders = new ObservableCollection<Order>();
            Random r = new Random();
            // Ten order ids times six salespeople gives 60 orders, and each id i appears six
            // times, once for each salesID from 0 to 5.
            for (int i = 0; i < 10; i++)
            {
                for (int s = 0; s < 6; s++)
                {
                    Order o = new Order();
                    o.id = i;
                    // Ship dates run from today (i = 0) to nine days ahead (i = 9).
                    o.shipdate = DateTime.Today.AddDays(i);
                    o.salesID = s;
                    // NextDouble returns a value in [0, 1), so amounts fall in [0, 1000).
                    o.amount = r.NextDouble()*1000;
                    orders.Add(o);

                }
 
 
            }

            return orders;

        }

        public ObservableCollection<Customer> GetCustomers()
        {
            ObservableCollection<Customer> customers = new ObservableCollection<Customer>();
            for (int i = 0; i < 50; i++)
            {
                Customer cust = new Customer();
                cust.id = i;
                // The suffix is fixed, so i = 3 gives "Bob the 3th".
                cust.customername = "Bob the " + i.ToString() + "th";
                cust.customercity = i % 2 == 0 ? "Boston" : "Atlanta";
                // Every customer gets three orders, ids 0 to 2, all with salesID 1 and amount
                // 1000, shipping today through two days ahead.
                for (int o = 0; o < 3; o++)
                {
                    Order myorder = new Order();
                    myorder.id = o;
                    myorder.shipdate = DateTime.Today.AddDays(o);
                    myorder.salesID = 1;
                    myorder.amount = 1000;
                    cust.myorders.Add(myorder);

                }
                customers.Add(cust);
            }
            return customers;
        }

        public ObservableCollection<SalesPerson> GetSalesPeople()
        {
            ObservableCollection<SalesPerson> salesPeople = new ObservableCollection<SalesPerson>();
            // Creates 25 salespeople with ids 0 to 24; even ids are North and odd ids South,
            // giving 13 North and 12 South.
            for (int i = 0; i < 25; i++)
            {
                SalesPerson salesPerson = new SalesPerson();
                salesPerson.id = i;
                salesPerson.name = "Carl from Section " + i.ToString();
                salesPerson.region = i % 2 == 0 ? "North" : "South";
                salesPeople.Add(salesPerson);
            }
            return salesPeople;
            
        }
    }
}
