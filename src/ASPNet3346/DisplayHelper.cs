/*
 * Writes key/value pairs straight into the page response, one bold-labelled HTML line per call.
 */
namespace ASPNet3346 
{
    using System.Web;    

    public static class DisplayHelper
    {
        public static void DisplayValue(string key, string value, HttpResponse httpResponse)
        {
            httpResponse.Write(string.Format(@"<b>Key :</b> {0} &nbsp;&nbsp;&nbsp;&nbsp;&nbsp; <b>Value :</b> {1}</br>", key, value));
        }

        public static void DisplayValue(string key, object value, HttpResponse httpResponse)
        {
            // value must not be null, because ToString is called on it directly.
            DisplayValue(key, value.ToString(), httpResponse);
        }
    }
}
