/*
 * Holds one tag record that MainPage deserializes from JSON and shows in its grid.
 */
namespace scada_app
{
    public class Products
    {
        public int ID { get; set; }
        public string Tagname { get; set; }
        public string Value { get; set; }
        public string Tagdescription { get; set; }
    }
}
