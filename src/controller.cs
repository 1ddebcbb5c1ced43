/*
 * Holds the web service base address in one mutable static field.
 */
namespace scada_app
{
    public static class controller
    {
        public static string adr_ws = "http://localhost:5000/";
    }
}
