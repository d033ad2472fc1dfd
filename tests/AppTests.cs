/*
 * Tests the sample through the stub host. One test starts App with Host.Start and inspects the
 * grid and chart on the MainPage it shows. Two call MainPage's data builders directly. One makes
 * Startup throw and follows the error into UnhandledException and into the script written to
 * standard error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using BISampleApplication;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace BISampleApplication.Tests
{
    // One class, so that the tests never share the dispatcher or standard error at the same time.
    public class AppTests
    {
        [Fact]
        public void StartedAppShowsOrdersInGridAndChart()
        {
            App app = new App();
            Host.Start(app);
            MainPage page = Assert.IsType<MainPage>(app.RootVisual);

            List<Order> orders = page.xRadGrid.ItemsSource.Cast<Order>().ToList();
            // The 60 orders follow a fixed layout: order i has id i/6 and salesID i%6. For
            // example, i = 13 gives id 2, salesID 1 and a ship date two days from today.
            Assert.Equal(60, orders.Count);
            for (int i = 0; i < 60; i++)
            {
                Assert.Equal(i / 6, orders[i].id);
                Assert.Equal(i % 6, orders[i].salesID);
                Assert.True(orders[i].amount >= 0 && orders[i].amount < 1000);
                Assert.Equal(DateTime.Today.AddDays(i / 6), orders[i].shipdate);
            }

            List<DataPoint> points = Assert.Single(page.xRadChart.Series);
            // Points are compared by index with the chart's own items, because the loop above
            // checks amounts only by range.
            List<Order> charted = page.xRadChart.ItemsSource.Cast<Order>().ToList();
            Assert.Equal(60, points.Count);
            for (int i = 0; i < 60; i++)
            {
                // Binding turns salesID into the text category and amount into the point's value.
                Assert.Equal(charted[i].salesID.ToString(), points[i].XCategory);
                Assert.Equal(charted[i].amount, points[i].YValue);
            }
        }

        [Fact]
        public void GetCustomersBuildsFiftyInAlternatingCitiesWithThreeOrders()
        {
            List<Customer> customers = new MainPage().GetCustomers().ToList();
            Assert.Equal(50, customers.Count);
            for (int i = 0; i < 50; i++)
            {
                Assert.Equal(i, customers[i].id);
                Assert.Equal(i % 2 == 0 ? "Boston" : "Atlanta", customers[i].customercity);
                Assert.Equal(3, customers[i].myorders.Count);
            }
        }

        [Fact]
        public void GetSalesPeopleBuildsTwentyFiveInAlternatingRegions()
        {
            List<SalesPerson> people = new MainPage().GetSalesPeople().ToList();
            Assert.Equal(25, people.Count);
            for (int i = 0; i < 25; i++)
            {
                Assert.Equal(i, people[i].id);
                Assert.Equal(i % 2 == 0 ? "North" : "South", people[i].region);
            }
        }

        [Fact]
        public void UnhandledErrorIsMarkedHandledAndReportedToTheBrowser()
        {
            App app = new App();
            app.Startup += delegate { throw new InvalidOperationException("say \"hi\"\r\nagain"); };
            bool handled = false;
            // This handler reads Handled after any handler added before it, so true shows that one
            // of those marked the exception handled and Start did not rethrow.
            app.UnhandledException += (sender, e) => handled = e.Handled;
            // Standard error is swapped for a StringWriter to catch the script, and the finally
            // block restores the old writer even if Start throws.
            TextWriter error = Console.Error;
            StringWriter script = new StringWriter();
            Console.SetError(script);
            try
            {
                Host.Start(app);
            }
            finally
            {
                Console.SetError(error);
            }

            Assert.True(handled);
            // In the expected text, the message's double quotes appear as single quotes and its
            // CRLF as the two characters backslash and n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'\\nagain", script.ToString());
            Assert.EndsWith("\");" + Environment.NewLine, script.ToString());
        }
    }
}
