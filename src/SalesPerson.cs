/*
 * Holds one salesperson's id, name and region as plain settable properties, with no validation or
 * defaults.
 */
namespace BISampleApplication
{
    public class SalesPerson
    {
        private int _id;
        public int id { get { return _id; } set { _id = value; } }
        private string _name;
        public string name { get { return _name; } set { _name = value; } }
        private string _region;
        public string region { get { return _region; } set { _region = value; } }
        
    }


}
