/*
 * Loads the client's XML definition files into shared User DataSets, then uses the menu
 * definitions to open screens by application ID. Open and the two-argument CreateInstance look up
 * an App row in User.MenuDataSet and close any tab already showing the same form type and caption.
 * They then pass the DLL and type names to the three-argument CreateInstance, which resolves the
 * type through GetAssembly and GetType and builds it with Activator. Loaded assemblies are cached
 * in User.XmlAssembly, and User.Sheets is keyed by form type full name. User.MenuDataSet, filled
 * by LoadSheetsDef, must hold an App table before a screen is opened by ID.
 */
using System;
using DevExpress.XtraEditors;
using RemotingUtility;
using ClientSys;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace ClientUtility
{
    public class SheetManage
    {
        /// <summary>
        /// Reads every definition file from the application base directory. The first exception
        /// shows its message and returns false, leaving any sets already loaded in place; only a
        /// complete run returns true. XML3PLFile.xml and CustomReport.xml are optional and skipped
        /// when absent.
        /// </summary>
        public static bool LoadSheetsDef()
        {
            try
            {
                User.SheetDataSet = null;
                User.SheetDataSet = new DataSet();

                string appPath = AppDomain.CurrentDomain.BaseDirectory;

                string sheets = appPath + "SheetsDef.xsd";
                //追加报表模板定义的读取功能开发
                User.DSReportTemplate.Clear();
                // Clear removes the rows but keeps the existing tables, so each call reloads
                // ReportTemplate.xml into the same structure instead of adding to earlier rows.
                User.DSReportTemplate.ReadXml(appPath + "ReportTemplate.xml");

                // The schema is read before the data so the XML loads into the tables, columns and
                // types the .xsd declares rather than ones inferred from the data.
                User.SheetDataSet.ReadXmlSchema(sheets);
                sheets = appPath + "SheetsDef.xml";

                User.SheetDataSet.ReadXml(sheets);
                /////////////////////
                User.MenuDataSet = new DataSet();

                sheets = appPath + "MenuDef.xsd";

                // Menu definitions get a fresh DataSet on every call and are loaded schema first,
                // like the sheet definitions; Open and CreateInstance read its App table.
                User.MenuDataSet.ReadXmlSchema(sheets);
                sheets = appPath + "MenuDef.xml";

                User.MenuDataSet.ReadXml(sheets);
                if (System.IO.File.Exists(appPath + "\\XML3PLFile.xml"))
                {
                    DataSet Temp = new DataSet();
                    Temp.ReadXml(appPath + "\\XML3PLFile.xml");
                    // Only the Path column of the first row of the first table is kept; a file
                    // with no table or no rows throws and makes the whole load return false.
                    User.XML3PLFile = Temp.Tables[0].Rows[0]["Path"].ToString();
                }
                //自定义报表模板配置文件
                if (System.IO.File.Exists(appPath + "\\CustomReport.xml"))
                {
                    // Cleared first for the same reason as the report templates, so repeated loads
                    // do not add to earlier rows.
                    User.DsCustomReport.Clear();
                    User.DsCustomReport.ReadXml(appPath + "CustomReport.xml");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the screen registered under strAppID and returns it, or null for a null or blank
        /// ID or a failed creation, with any error shown in a message box. objs become the
        /// constructor arguments. An ID with no App row leaves the DLL and type names empty, so the
        /// file-exists check in CreateInstance throws and the error is shown. OpenMode "Dialog"
        /// shows the form modally; any other value makes it an MDI child of frmParent.
        /// </summary>
        public static Form Open(string strAppID, object[] objs, Form frmParent)
        {
            if (strAppID == null) return null;
            strAppID = strAppID.Trim();
            if (strAppID == "") return null;

            string strDLLName = "";
            string strSheetName = "";
            string strSheetFullName = "";
            string Caption = "";
            bool bOpenMode = false;	//true : ShowDialog;false : MdiParent


            // Select returns every App row with this AppID; only the first is used, and its
            // SheetName, SheetFullName, DLLName, Caption and OpenMode columns drive the rest.
            DataRow[] row = User.MenuDataSet.Tables["App"].Select("AppID='" + strAppID + "'");
            if (row != null)
            {
                if (row.Length > 0)
                {
                    strSheetName = row[0]["SheetName"].ToString();
                    strSheetFullName = row[0]["SheetFullName"].ToString();
                    strDLLName = row[0]["DLLName"].ToString();
                    Caption = row[0]["Caption"].ToString();
                    if (row[0]["OpenMode"].ToString() == "Dialog")
                    {
                        bOpenMode = true;
                    }
                }
            }
            else
            {
				MessageBox.Show(strSheetName + "在SheetsDef.Xml文件中没定义", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            Form xfResult = null;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //将相同页面关闭
                if (User.ParentForm != null)
                {
                    // GetTabbedMdiManager is found by name as a public method of the parent form's
                    // runtime type and called without arguments. If the type has no such method,
                    // GetMethod returns null and the call throws; the catch below reports it and
                    // no form is created.
                    object obj = User.ParentForm.GetType().GetMethod("GetTabbedMdiManager").Invoke(User.ParentForm, null);
                    if (obj != null)
                    {
                        DevExpress.XtraTabbedMdi.XtraTabbedMdiManager tmpManager = (DevExpress.XtraTabbedMdi.XtraTabbedMdiManager)obj;
                        for (int i = 0; i < tmpManager.Pages.Count; i++)
                        {
                            // A tab counts as the same screen only when its child has both the
                            // configured type full name and the configured Caption as its Text.
                            // Reopening therefore closes that tab instead of leaving two.
                            if (tmpManager.Pages[i].MdiChild.GetType().FullName == strSheetFullName
                                && tmpManager.Pages[i].MdiChild.Text == Caption)
                            {
                                tmpManager.Pages[i].MdiChild.Close();
                            }
                        }
                    }
                }
                xfResult = CreateInstance(strDLLName, strSheetFullName, objs);
               
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                if (ex.InnerException != null) strEx = strEx + "\r" + ex.InnerException.Message;
                MessageBox.Show(strEx, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } 

            // The cursor is reset on this early return so the wait cursor set above does not stay
            // on.
            if (xfResult == null)
            {
                Cursor.Current = Cursors.Default;
                return null;
            }

            if (!bOpenMode)
            {
                xfResult.MdiParent = frmParent;

                // If the form was already disposed during construction or MDI attachment, Show is
                // skipped, but the object is still returned.
                if (!xfResult.IsDisposed)
                {
                    xfResult.Show();
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // The cursor is restored before ShowDialog because that call blocks until the
                // dialog closes; the form returned afterwards is already closed.
                Cursor.Current = Cursors.Default;
                xfResult.ShowDialog();
            }

            return xfResult;
        }

        /// <summary>
        /// Only removes the form's entry from User.Sheets, keyed by its type full name; the form
        /// itself is not closed. A null form is ignored.
        /// </summary>
        public static void CloseForm(Form xf)
        {
            if (xf == null) return;
            
            User.Sheets.Remove(xf.GetType().FullName);
        }

        public static void CloseAllForm()
        {
            string strKey = "";
            // Values are copied into an array first so the loop does not enumerate User.Sheets
            // while it removes entries from it.
            Array frms = Array.CreateInstance(typeof(Form), User.Sheets.Count);
            User.Sheets.Values.CopyTo(frms, 0);
            foreach (Form frm in frms)
            {
                strKey = frm.GetType().FullName;
                frm.Close();
                User.Sheets.Remove(strKey);
            }
        }

        /// <summary>
        /// Handles the main window's closing event. Answering No sets e.Cancel so the window stays
        /// open. Answering Yes closes the tracked sheets, deletes the SyncDataReport folder under
        /// the startup path with its contents and logs this host out on the server. When
        /// Utility.IsOut is set, it also starts TOPMR.exe from the startup path. An exception in
        /// these steps is shown and skips the remaining ones, but it does not cancel the close.
        /// </summary>
        public static void MainFormClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strTitle = "您真的要退出TPos吗？";
            string strCaption = "退出系统？";
            if (Utility.IsOut)
            {
                strTitle = "您真的要注销TPos吗？";
                strCaption = "注销系统";
            }
            DialogResult dlgResult = MessageBox.Show(strTitle, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    // Forms are closed from a snapshot of User.Sheets values, as in CloseAllForm.
                    Array xfs = Array.CreateInstance(typeof(Form), User.Sheets.Count);
                    User.Sheets.Values.CopyTo(xfs, 0);
                    foreach (Form xf in xfs)
                    {
                        xf.Close();
                    }
                    //退出的时候 将本地同步临时数据清除
                    if (System.IO.Directory.Exists(Application.StartupPath + "\\SyncDataReport"))
                    {
                        System.IO.Directory.Delete(Application.StartupPath + "\\SyncDataReport", true);

                    }

                    IRUsersManage ir = ClientSys.User.RemotingFactory.CreatePUsersManage();
                    ir.ServerLogout(User.HostName);

                    if (Utility.IsOut)
                    {
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "TOPMR.exe"));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("系统未能正常退出。原因：" + ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Resolves strAppID and closes a matching open tab exactly as Open does. It only
        /// constructs and returns the form, without setting MdiParent or showing it, and returns
        /// null on a blank ID or any reported error.
        /// </summary>
        public static Form CreateInstance(string strAppID, object[] objs)
        {
            if (strAppID == null) return null;
            strAppID = strAppID.Trim();
            if (strAppID == "") return null;

            string strDLLName = "";
            string strSheetName = "";
            string strSheetFullName = "";
            string Caption = "";
            bool bOpenMode = false;	//true : ShowDialog;false : MdiParent

            DataRow[] row = User.MenuDataSet.Tables["App"].Select("AppID='" + strAppID + "'");
            if (row != null)
            {
                if (row.Length > 0)
                {
                    strSheetName = row[0]["SheetName"].ToString();
                    strSheetFullName = row[0]["SheetFullName"].ToString();
                    strDLLName = row[0]["DLLName"].ToString();
                    Caption = row[0]["Caption"].ToString();
                    if (row[0]["OpenMode"].ToString() == "Dialog")
                    {
                        bOpenMode = true;
                    }
                }
            }
            else
            {
				MessageBox.Show(strSheetName + "在SheetsDef.Xml文件中没定义", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            Form xfResult = null;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //将相同页面关闭
                if (User.ParentForm != null)
                {
                    object obj = User.ParentForm.GetType().GetMethod("GetTabbedMdiManager").Invoke(User.ParentForm, null);
                    if (obj != null)
                    {
                        DevExpress.XtraTabbedMdi.XtraTabbedMdiManager tmpManager = (DevExpress.XtraTabbedMdi.XtraTabbedMdiManager)obj;
                        for (int i = 0; i < tmpManager.Pages.Count; i++)
                        {
                            if (tmpManager.Pages[i].MdiChild.GetType().FullName == strSheetFullName
                                && tmpManager.Pages[i].MdiChild.Text == Caption)
                            {
                                tmpManager.Pages[i].MdiChild.Close();
                            }
                        }
                    }
                }
                xfResult = CreateInstance(strDLLName, strSheetFullName, objs);
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                if (ex.InnerException != null) strEx = strEx + "\r" + ex.InnerException.Message;
                MessageBox.Show(strEx, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return xfResult;
        }

        /// <summary>
        /// Builds an instance of type strSheetName from the assembly file strDLLName in the startup
        /// directory and casts it to Form. The file check uses strDLLName exactly as given,
        /// extension included, while GetAssembly strips a trailing .dll to load by assembly name. A
        /// missing file or type throws an Exception naming it. objs select the constructor by their
        /// runtime types, and a null objs uses the parameterless one. An object that is not a Form
        /// throws InvalidCastException.
        /// </summary>
        public static Form CreateInstance(string strDLLName, string strSheetName, object[] objs)
        {

            string strDLLPath = Application.StartupPath + "\\" + strDLLName;
            if (!System.IO.File.Exists(strDLLPath))
            {
                throw new Exception("找不到文件" + strDLLPath);
            }
            System.Type objType = GetType(strSheetName, strDLLName);
            if (objType == null)
            {
                throw new Exception("在文件" + strDLLPath + "中找不到类型" + strSheetName);
            }
            object objResult = System.Activator.CreateInstance(objType, objs);
            if (objResult != null)
            {
                return (Form)objResult;
            }
            return null;
        }

        /// <summary>
        /// Same steps as the three-argument CreateInstance, except that the result is cast to
        /// XtraUserControl.
        /// </summary>
        public static XtraUserControl XtraUserControl(string strDLLName, string strSheetName, object[] objs)
        {

            string strDLLPath = Application.StartupPath + "\\" + strDLLName;
            if (!System.IO.File.Exists(strDLLPath))
            {
                throw new Exception("找不到文件" + strDLLPath);
            }
            System.Type objType = GetType(strSheetName, strDLLName);
            if (objType == null)
            {
                throw new Exception("在文件" + strDLLPath + "中找不到类型" + strSheetName);
            }
            object objResult = System.Activator.CreateInstance(objType, objs);
            if (objResult != null)
            {
                return (XtraUserControl)objResult;
            }
            return null;
        }

        /// <summary>
        /// Scans every type in the assembly for an exact, case-sensitive FullName match (namespace
        /// plus name) and returns the first match. It returns null when nothing matches or no
        /// assembly is returned.
        /// </summary>
        public static System.Type GetType(string TypeFullName, string dllName)
        {
            Assembly assemblyResult = GetAssembly(dllName);
            if (assemblyResult == null) return null;

            System.Type result = null;
            System.Type[] ts = assemblyResult.GetTypes();
            foreach (System.Type t in ts)
            {
                if (t.FullName == TypeFullName)
                {
                    result = t;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Loads an assembly by name once and caches it in User.XmlAssembly. The cache key and the
        /// name given to Assembly.Load are the trimmed name with a trailing ".dll" removed, so "
        /// Sales.DLL " and "Sales" share one entry and both load "Sales". Load failures are
        /// rethrown as Exceptions naming the original DLL string; a null DLL returns null.
        /// </summary>
        public static Assembly GetAssembly(string DLL)
        {
            if (DLL == null) return null;

            Assembly Assemblyreturn = null;
            string strDLLName = DLL.Trim();
            strDLLName = KillEnd(strDLLName, ".dll");
            if (!User.XmlAssembly.ContainsKey(strDLLName))
            {
                try
                {
                    Assemblyreturn = System.Reflection.Assembly.Load(strDLLName);
                }
                catch (System.IO.FileLoadException)
                {
                    throw new Exception("发现一个未能加载的文件：" + DLL);
                }
                catch (System.IO.FileNotFoundException)
                {
                    throw new Exception("未找到：" + DLL);
                }
                catch (System.ArgumentNullException)
                {
                    throw new Exception("空引用：" + DLL);
                }
                catch (System.BadImageFormatException)
                {
                    throw new Exception(DLL + "不是有效程序集");
                }

                if (Assemblyreturn == null)
                {
                    throw new Exception("不是有效程序集：" + DLL);
                }
                User.XmlAssembly.Add(strDLLName, Assemblyreturn);
            }
            else
            {
                Assemblyreturn = (Assembly)User.XmlAssembly[strDLLName];
            }
            return Assemblyreturn;
        }

        /// <summary>
        /// Only strName's tail is lowercased before the comparison with strSub as given, so strSub
        /// must be lowercase to match. "Report.Dll" with ".dll" gives "Report". A name shorter than
        /// strSub, or one without that ending, comes back unchanged.
        /// </summary>
        public static string KillEnd(string strName, string strSub)
        {
            if (strName.Length < strSub.Length) return strName;
            if (strName.Substring(strName.Length - strSub.Length, strSub.Length).ToLower() == strSub)
            {
                return strName.Substring(0, strName.Length - strSub.Length);
            }
            return strName;
        }
    }
}
