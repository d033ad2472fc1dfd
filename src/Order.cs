/*
 * Holds one order's id, salesperson id, amount and ship date; MainPage's chart binds to "amount"
 * and "salesID" by name, so renaming them breaks the chart.
 */
using System;
using Telerik.Windows.Data;
namespace BISampleApplication
{
    public class Order
    {
        private int _id;
        public int id { get { return _id; } set { _id = value; } }
        private int _salesID;
        public int salesID { get { return _salesID; } set { _salesID = value; } }
        private double _amount;
        public double amount { get { return _amount; } set { _amount = value; } }
        private DateTime _shipdate;
        public DateTime shipdate { get { return _shipdate; } set { _shipdate = value; } }        
       
    }


}
