// Stand-in for the payment provider's SDK (swiftpass.utils), which no registry serves: the
// members that DeviceDriver's SwiftpassInterface and FuioupassInterface call, written from those
// callers. It builds and MD5-signs real requests, posts them over HTTP and parses the replies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace swiftpass.utils
{
    /// <summary>A request's gateway, merchant key and parameters.</summary>
    public class RequestHandler
    {
        private readonly Hashtable parameters = new Hashtable();
        private string gateUrl = "";
        private string key = "";

        public RequestHandler(object context)
        {
        }

        public void setGateUrl(string url) { gateUrl = url; }
        public string getGateUrl() { return gateUrl; }
        public void setKey(string value) { key = value; }
        public void setParameter(string name, string value) { parameters[name] = value ?? ""; }
        public Hashtable getAllParameters() { return parameters; }

        /// <summary>Sets "sign" to the MD5 signature of the other parameters.</summary>
        public void createSign()
        {
            parameters.Remove("sign");
            parameters["sign"] = Utils.Sign(parameters, key);
        }
    }

    /// <summary>A gateway's XML reply: its parameters and a check of their signature.</summary>
    public class ClientResponseHandler
    {
        private Hashtable parameters = new Hashtable();
        private string key = "";

        public void setKey(string value) { key = value; }
        public Hashtable getAllParameters() { return parameters; }

        /// <summary>Reads &lt;xml&gt;&lt;name&gt;value&lt;/name&gt;…&lt;/xml&gt; into the parameters.</summary>
        public void setContent(string content)
        {
            parameters = new Hashtable();
            if (string.IsNullOrEmpty(content)) return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                if (node.NodeType == XmlNodeType.Element) parameters[node.Name] = node.InnerText;
        }

        /// <summary>True when the reply's "sign" is the signature of its other parameters under the key.</summary>
        public bool isTenpaySign()
        {
            string sign = parameters["sign"] as string;
            if (string.IsNullOrEmpty(sign)) return false;
            return string.Equals(sign, Utils.Sign(parameters, key), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Posts a request's "data" to its "url" and keeps the reply.</summary>
    public class PayHttpClient
    {
        private Dictionary<string, string> request;
        private string resContent = "";
        private string errInfo = "";
        private int responseCode;

        public void setReqContent(Dictionary<string, string> content) { request = content; }
        public string getResContent() { return resContent; }
        public int getResponseCode() { return responseCode; }
        public string getErrInfo() { return errInfo; }

        /// <summary>Posts the XML request; true when the gateway answered 200.</summary>
        public bool call()
        {
            return Post("text/xml; charset=utf-8");
        }

        /// <summary>Posts the JSON request; true when the gateway answered 200.</summary>
        public bool fuioucall()
        {
            return Post("application/json; charset=utf-8");
        }

        private bool Post(string contentType)
        {
            resContent = "";
            errInfo = "";
            responseCode = 0;
            try
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(request["url"]);
                web.Method = "POST";
                web.ContentType = contentType;
                web.Timeout = 30000;
                byte[] body = Encoding.UTF8.GetBytes(request["data"]);
                web.ContentLength = body.Length;
                using (Stream s = web.GetRequestStream()) s.Write(body, 0, body.Length);
                using (HttpWebResponse response = (HttpWebResponse)web.GetResponse())
                    return Read(response);
            }
            catch (WebException ex)
            {
                errInfo = ex.Message;
                if (ex.Response is HttpWebResponse response) Read(response);
                return false;
            }
        }

        private bool Read(HttpWebResponse response)
        {
            responseCode = (int)response.StatusCode;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                resContent = reader.ReadToEnd();
            return responseCode == 200;
        }
    }

    public static class Utils
    {
        private static readonly Random rnd = new Random();

        /// <summary>The merchant settings in swiftpass.config beside this assembly.</summary>
        public static Dictionary<string, string> loadCfg()
        {
            Dictionary<string, string> cfg = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(typeof(Utils).Assembly.Location), "swiftpass.config"));
            foreach (XmlElement add in doc.DocumentElement.GetElementsByTagName("add"))
                cfg[add.GetAttribute("key")] = add.GetAttribute("value");
            return cfg;
        }

        /// <summary>32 random hex digits.</summary>
        public static string random()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>A new order number: the time to the second and four random digits.</summary>
        public static string OrderNo()
        {
            lock (rnd) return DateTime.Now.ToString("yyyyMMddHHmmss") + rnd.Next(10000).ToString("0000");
        }

        /// <summary>&lt;xml&gt; with one element a parameter, in name order.</summary>
        public static string toXml(Hashtable parameters)
        {
            StringBuilder sb = new StringBuilder("<xml>");
            foreach (string name in parameters.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal))
                sb.Append('<').Append(name).Append("><![CDATA[").Append(parameters[name]).Append("]]></").Append(name).Append('>');
            return sb.Append("</xml>").ToString();
        }

        /// <summary>The head parameters as a JSON object, with the data parameters as an object under dataName.</summary>
        public static string ToJosn(Hashtable head, Hashtable data, string dataName)
        {
            JObject json = new JObject();
            foreach (DictionaryEntry e in head) json[(string)e.Key] = (string)e.Value;
            JObject body = new JObject();
            foreach (DictionaryEntry e in data) body[(string)e.Key] = (string)e.Value;
            json[dataName] = body;
            return json.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Upper-case MD5 of "a=1&amp;b=2&amp;key=KEY" over the non-empty parameters but sign, in
        /// name order.
        /// </summary>
        internal static string Sign(Hashtable parameters, string key)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string name in parameters.Keys.Cast<string>().OrderBy(k => k, StringComparer.Ordinal))
            {
                string value = parameters[name] as string;
                if (name == "sign" || string.IsNullOrEmpty(value)) continue;
                sb.Append(name).Append('=').Append(value).Append('&');
            }
            sb.Append("key=").Append(key);
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())).Select(b => b.ToString("X2")));
        }
    }
}
