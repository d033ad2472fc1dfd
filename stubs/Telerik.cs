// Replacement for the grid and chart controls: only the members that src/ calls. Nothing is drawn;
// the chart does the binding, turning each item of its ItemsSource into one data point per mapping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class RadChart : FrameworkElement
    {
        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();
        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// One list of data points per series mapping, bound from the current ItemsSource.
        /// </summary>
        public List<List<DataPoint>> Series
        {
            get
            {
                return SeriesMappings.Select(mapping => ItemsSource.Cast<object>()
                    .Select(item => Bind(mapping, item)).ToList()).ToList();
            }
        }

        private static DataPoint Bind(SeriesMapping mapping, object item)
        {
            DataPoint point = new DataPoint();
            foreach (ItemMapping itemMapping in mapping.ItemMappings)
            {
                object value = item.GetType().GetProperty(itemMapping.FieldName).GetValue(item);
                PropertyInfo member = typeof(DataPoint).GetProperty(itemMapping.DataPointMember.ToString());
                member.SetValue(point, Convert.ChangeType(value, member.PropertyType));
            }
            return point;
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class SeriesMapping
    {
        public SeriesDefinition SeriesDefinition { get; set; }
        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class SeriesDefinition
    {
        public bool ShowItemLabels { get; set; }
        /// <summary>
        /// In Telerik's chart this turns on item tooltips; here it is only stored and nothing reads
        /// it.
        /// </summary>
        public bool ShowItemToolTips { get; set; }
    }

    public class ScatterSeriesDefinition : SeriesDefinition
    {
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; set; }
        public DataPointMember DataPointMember { get; set; }
    }

    public enum DataPointMember
    {
        YValue,
        XCategory
    }

    public class DataPoint
    {
        public double YValue { get; set; }
        public string XCategory { get; set; }
    }
}

namespace Telerik.Windows.Data { }
