using System.Xml;

namespace ClientUtility
{
    /// <summary>
    /// Reads and changes the appSettings of a .config file (strPath): &lt;add key="…" value="…"/&gt;.
    /// </summary>
    public static class XmlHelper
    {
        public static string strPath;

        /// <summary>The value of the key, or "" when the file or the key is missing.</summary>
        public static string QueryBykey(string key)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strPath);
                XmlElement add = Find(doc, key);
                return add == null ? "" : add.GetAttribute("value");
            }
            catch (System.IO.IOException)
            {
                return "";
            }
        }

        /// <summary>Sets the key's value, adding the key when it is missing, and saves the file.</summary>
        public static void Modify(string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(strPath);
            XmlElement add = Find(doc, key);
            if (add == null)
            {
                XmlNode settings = doc.SelectSingleNode("/configuration/appSettings");
                if (settings == null)
                    settings = doc.DocumentElement.AppendChild(doc.CreateElement("appSettings"));
                add = (XmlElement)settings.AppendChild(doc.CreateElement("add"));
                add.SetAttribute("key", key);
            }
            add.SetAttribute("value", value);
            doc.Save(strPath);
        }

        private static XmlElement Find(XmlDocument doc, string key)
        {
            foreach (XmlElement add in doc.SelectNodes("/configuration/appSettings/add"))
                if (add.GetAttribute("key") == key) return add;
            return null;
        }
    }
}
