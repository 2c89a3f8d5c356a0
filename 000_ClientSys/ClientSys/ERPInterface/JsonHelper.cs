using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace ERPInterface.Model
{
    /// <summary>
    /// JSON over HTTP for the ERP service.
    /// </summary>
    public static class JsonHelper
    {
        public static string getJson(object model)
        {
            return JsonConvert.SerializeObject(model);
        }

        public static object getData(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }

        /// <summary>
        /// Sends an HTTP GET to url with the (already URL-encoded) JSON as the query value "data"
        /// and returns the reply's body as UTF-8 text.
        /// </summary>
        public static string Get(string url, string data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + (url.Contains("?") ? "&" : "?") + "data=" + data);
            request.Method = "GET";
            request.Accept = "application/json";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
