/*
 * Holds one customer's id, name and city plus that customer's orders; the constructor starts the
 * orders as an empty ObservableCollection, so orders can be added right away without a null check.
 */
using System.Collections.ObjectModel;

namespace BISampleApplication
{
    public class Customer
    {
        private int _id;
        public int id { get { return _id; } set { _id = value; } }
        private string _customername;
        public string customername { get { return _customername; }set { _customername = value; } }        
        private string _customercity;
        public string customercity { get { return _customercity; }set { _customercity = value; } }
        private ObservableCollection<Order> _myorders;
        public ObservableCollection<Order> myorders { get { return _myorders; } set { _myorders = value; } }
        public Customer()
        {
            myorders = new ObservableCollection<Order>();
        }
    }


}
