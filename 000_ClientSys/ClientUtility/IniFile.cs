using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ClientUtility
{
    /// <summary>
    /// An .ini file ([section] key=value lines), and the client's own settings (ClientConfig.xml)
    /// read by table and key.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>The Value of the row whose Key is key in table section of ClientConfig.xml beside the program; "" when there is none.</summary>
        public static object AppSettings(string section, string key)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(Application.StartupPath, "ClientConfig.xml"));
            if (ds.Tables.Contains(section))
                foreach (DataRow row in ds.Tables[section].Rows)
                    if (row["Key"].ToString() == key) return row["Value"];
            return "";
        }

        /// <summary>Sets key=value in [section], adding the section or key when missing; creates the file.</summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = start + 1;
                for (; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
                {
                    int eq = lines[i].IndexOf('=');
                    if (eq > 0 && lines[i].Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        break;
                    }
                }
                if (i == lines.Count || lines[i].TrimStart().StartsWith("[")) lines.Insert(i, key + "=" + value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }
    }
}
