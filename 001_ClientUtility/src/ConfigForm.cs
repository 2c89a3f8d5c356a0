/*
 * Shows and edits the client's server settings kept in ClientConfig.xml in the startup folder. The
 * constructor builds the controls and then InitDate loads the XML into one DataSet. That DataSet's
 * appSettings and Upgrader tables feed the two tabs through GetValue. Saving runs SetValue on both
 * tables, writes the DataSet back over the same file, copies the chosen upgrade address into
 * Update\UpgraderClient.ini, and offers a restart. The fields ds, dt and dtUpgrader live from load
 * to save, so edits go back into the same DataRow objects that were read.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;

namespace ClientUtility
{
    /// <summary>
    /// 参数设置界面
    /// </summary>
    public partial class ConfigForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 配置文件参数集
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// 运程服务器参数表
        /// </summary>
        DataTable dt = null;

        /// <summary>
        /// 升级服务器参数表
        /// </summary>
        DataTable dtUpgrader = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigForm()
        {
            //界面初始化
            InitializeComponent();
            //参数初始化
            InitDate();
        }

        /// <summary>
        /// 参数初始化
        /// </summary>
        private void InitDate()
        {
            //加载配置文件
            ds.ReadXml(Application.StartupPath + "\\ClientConfig.xml");
            //取得远程服务器参数
            dt = ds.Tables["appSettings"];
            //取得升级服务器参数
            dtUpgrader = ds.Tables["Upgrader"];
            //给远程参数命名行赋值
            GetValue(dt, "1");
            //给升级服务器参数命名行赋值
            GetValue(dtUpgrader, "2");

            Utility.InitLookAndFeel(this);
        }
        /// <summary>
        /// 给远程服务器参数命名行赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="type"></param>
        private void GetValue(DataTable dt, string type)
        {
            //遍历数据行
            foreach (DataRow dr in dt.Rows)
            {
                //给各项参数显示别名
                if (dr["Key"].ToString() == "ServerIP")
                {
                    // A type of "1" fills the server tab; any other value, such as the "2" passed
                    // by InitDate, fills the upgrade tab.
                    if (type == "1")
                    {
                        this.txtServerIP.Text = dr["Value"].ToString();
                        // The caption comes from the row's LabelText column plus a full-width
                        // colon, so the XML replaces the designer text; if the column is missing,
                        // the DataRow indexer throws.
                        this.lblServer_1.Text = dr["LabelText"] + "：";
                    }
                    else
                    {
                        this.txtUpgraderServer_1.Text = dr["Value"].ToString();
                        this.lblUpgraderServer_1.Text = dr["LabelText"] + "：";
                    }
                }
                else if (dr["Key"].ToString() == "ServerIP_2")
                {
                    if (type == "1")
                    {
                        this.txtServerIP_2.Text = dr["Value"].ToString();
                        this.lblServer_2.Text = dr["LabelText"] + "：";
                    }
                    else
                    {
                        this.txtUpgraderServer_2.Text = dr["Value"].ToString();
                        this.lblUpgraderServer_2.Text = dr["LabelText"] + "：";
                    }
                }
                else if (dr["Key"].ToString() == "ServerIP_3")
                {
                    if (type == "1")
                    {
                        this.txtServerIP_3.Text = dr["Value"].ToString();
                        this.lblServer_3.Text = dr["LabelText"] + "：";
                    }
                    else
                    {
                        this.txtUpgraderServer_3.Text = dr["Value"].ToString();
                        this.lblUpgraderServer_3.Text = dr["LabelText"] + "：";
                    }
                }
                else if (dr["Key"].ToString() == "DefaultServerIP")
                {
                    if (type == "1")
                    {
                        // The stored value is a key name such as ServerIP_2, which matches the
                        // value of one of the combo items set in the designer, so the combo
                        // selects that item. Rows whose Key is none of the four names are skipped.
                        this.icbe_DefaultServerIP.EditValue = dr["Value"].ToString();
                        this.lblDefaultServer.Text = dr["LabelText"] + "：";
                    }
                    else
                    {
                        this.icbeUpgraderDefaultServer.EditValue = dr["Value"].ToString();
                        this.lblUpgraderDafaultServer.Text = dr["LabelText"] + "：";
                    }
                }
            }
        }

        /// <summary>
        /// 取消按钮点击处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally; the error path in btnOK_Click
            // returns the same No.
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// 给参数设置赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="type"></param>
        private void SetValue(DataTable dt,string type)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Only rows with the four known keys get a new Value. Other rows, and columns such
                // as LabelText, keep what was read, and WriteXml writes them back unchanged.
                if (dr["Key"].ToString() == "ServerIP")
                {
                    if (type == "1")
                    {
                        // Trimmed, so spaces typed around the address are not saved.
                        dr["Value"] = this.txtServerIP.Text.Trim();
                    }
                    else
                    {
                        dr["Value"] = this.txtUpgraderServer_1.Text.Trim();
                    }
                }
                else if (dr["Key"].ToString() == "ServerIP_2")
                {
                    if (type == "1")
                    {
                        dr["Value"] = this.txtServerIP_2.Text.Trim();
                    }
                    else
                    {
                        dr["Value"] = this.txtUpgraderServer_2.Text.Trim();
                    }
                }
                else if (dr["Key"].ToString() == "ServerIP_3")
                {
                    if (type == "1")
                    {
                        dr["Value"] = this.txtServerIP_3.Text.Trim();
                    }
                    else
                    {
                        dr["Value"] = this.txtUpgraderServer_3.Text.Trim();
                    }
                }
                else if (dr["Key"].ToString() == "DefaultServerIP")
                {
                    if (type == "1")
                    {
                        // A null EditValue makes ToString throw here, and btnOK_Click's catch then
                        // turns the exception into DialogResult.No.
                        dr["Value"] = this.icbe_DefaultServerIP.EditValue.ToString();
                    }
                    else
                    {
                        dr["Value"] = this.icbeUpgraderDefaultServer.EditValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 确定按钮点击处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //根据配置文件和界面的值，修改原来的值
                SetValue(dt, "1");
                // Both tables must be updated before WriteXml below, which writes the whole
                // DataSet at once.
                SetValue(dtUpgrader, "2");

                string strPath = Application.StartupPath;
                //写进客户端配置文件
                ds.WriteXml(strPath + "\\ClientConfig.xml");
                //写升级服务器配置文件
                string fileFullName = strPath + "\\Update\\UpgraderClient.ini";
                // The address written to the INI goes through two IniFile.AppSettings lookups. The
                // first reads DefaultServerIP in the Upgrader section, and the second reads the
                // entry that value names. For example, DefaultServerIP = ServerIP_2 selects
                // ServerIP_2's address.
                IniFile objIni = new IniFile(fileFullName);
                //取得当前升级服务器的索引
                string strDefaultIP = IniFile.AppSettings("Upgrader", "DefaultServerIP").ToString();
                //取得当前使用的地址
                string strIP = IniFile.AppSettings("Upgrader", strDefaultIP).ToString();
                string[] strList = strIP.Split(':');
                if (strList.Length >= 2)
                {
                    //默认IP
                    objIni.IniWriteValue("Setup", "ServerIP", strList[0]);
                    //默认端口
                    objIni.IniWriteValue("Setup", "ServerPort", strList[1]);
                }
                else
                {
                    //默认IP
                    objIni.IniWriteValue("Setup", "ServerIP", strList[0]);
                    //默认端口
                    objIni.IniWriteValue("Setup", "ServerPort", "15137");
                }

                // Set before the prompt, so the form reports success whichever answer is given;
                // answering No just skips the restart.
                this.DialogResult = DialogResult.Yes;

                DialogResult dr = MessageBox.Show("修改成功,系统将自动重启", "系统提示", MessageBoxButtons.YesNo);
                // Application.Exit only asks the message loops to close and then returns, so
                // Process.Start still runs and launches the new instance.
                if (dr == DialogResult.Yes)
                {
                    //修改参数后，退出程序
                    Application.Exit();
                    //重新启动程序，取得最新参数
                    Process.Start(System.IO.Path.Combine(strPath, "TOPMR.exe"));

                }
            }
            catch
            {
                // Any exception above ends here with no message. The XML file may already have
                // been rewritten by then.
                this.DialogResult = DialogResult.No;
            }
        }
    }
}
