/*
 * Loads ReportDef.xml from the application base directory into User.ReportList, mapping each sheet
 * name to a ReportStruct, and answers lookups from that list. LoadReportDef parses the file,
 * reports any error as a warning and returns false. On success it passes the document's last child
 * to ReadReportDef, which reads the SheetName and RptName attributes of that node's child
 * elements. GetReportName then returns the report name for a sheet, or an empty string.
 */
using System;
using System.Collections;
using System.Xml;

using System.Windows.Forms;
using ERPInterface.Model;
using ClientSys;

namespace ClientUtility
{
	/// <summary>
    /// 报表窗口操作命令。
	/// </summary>
	public class ReportManage
    {	
        public static bool LoadReportDef()
        {
            string fileName;
            fileName=AppDomain.CurrentDomain.BaseDirectory+"ReportDef.xml";

            ArrayList reportDef=new ArrayList();

            XmlDocument xmlDoc_ReportDef=new XmlDocument();
            try
            {
                XmlTextReader xtr=new XmlTextReader(fileName);
                // A null resolver stops the reader from fetching external DTDs or entities.
                xtr.XmlResolver = null;
                xtr.Read();
                xmlDoc_ReportDef.Load(xtr); 
                xtr.Close();       
            }
            catch(XmlException e)
            {
                MessageBox.Show( e.Message , "警告" ,MessageBoxButtons.OK ,MessageBoxIcon.Warning); 
                return false;
            }
            catch(Exception e)
            {
                MessageBox.Show( e.Message , "警告" ,MessageBoxButtons.OK , MessageBoxIcon.Warning); 
                return false;
            }
            // The last child node is treated as the root element, and only its direct children are
            // read.
            object root_ReportDef = xmlDoc_ReportDef.LastChild ;

            ReadReportDef(root_ReportDef);
            
            return true;
        }

        private static void ReadReportDef(object obj)
        {
            // Enumerating an XmlNode walks its child nodes; comments and other non-element nodes
            // are skipped below.
            IEnumerable nodelist = (IEnumerable)obj;
            foreach (XmlNode node in nodelist)
            {
                if (node.NodeType==XmlNodeType.Element)
                {
                    string sheetName=null;
                    string rptName = null; 
                    XmlAttributeCollection xac=node.Attributes;
                    // Attribute names are matched exactly, and a missing attribute leaves that
                    // value null.
                    for (int i=0;i<xac.Count;i++)
                    {                     
                        if (xac[i].Name == "SheetName")
                        {
                            sheetName=xac[i].Value;
                            sheetName = sheetName.Trim();
                        }
                        if (xac[i].Name == "RptName")
                        {
                            rptName=xac[i].Value;
                            rptName = rptName.Trim();
                        }
                    }  
                    ReportStruct report = new ReportStruct(sheetName, rptName);
                    // The first definition for a sheet wins, and later duplicates are ignored;
                    // repeated loads only add sheets not seen before.
                    if (!User.ReportList.ContainsKey(sheetName))
                    {
                        User.ReportList.Add(sheetName, report);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" for a null sheet name, and the catch turns any failure in the lookup or cast,
        /// such as an unknown sheet, into "" as well.
        /// </summary>
        public static string GetReportName(string SheetName)
        {
            if (SheetName == null) return "";
            try
            {
                ReportStruct reportDef = (ReportStruct)User.ReportList[SheetName];
                return reportDef.RptName;
            }
            catch
            {
                return "";
            }            
        }		
	}
}
