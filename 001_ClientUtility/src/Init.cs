/*
 * Runs the client's start-up and sign-out through the remoting services in ClientSys.User. Login
 * fetches a newer updater over HTTP when the server reports one, picks an account-set database,
 * and compares the database version with the version in the config file. When the database is
 * newer it launches the updater and stops; otherwise it shows the login form and runs SetInit.
 * SetInit fills ClientSys.Version, then loads permissions, system options and the server date in
 * that order, stopping at the first step that fails.
 */
using System;
using System.Data;
using System.Text;
using DBUtil;
using ERPInterface.Model;
using ClientSys;
using RemotingUtility;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.IO;
using System.Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;  //Net通过Http Post方式调用接口，传递参数为json格式
using System.Diagnostics;

namespace ClientUtility
{
    /// <summary>
    /// 程序初始化类
    /// </summary>
    public class Init
    {
        /// <summary>
        /// Set in Login and used only for the version query there; SetInit and SetDateTime use
        /// their own IRDataAccess instances.
        /// </summary>
        private IRDataAccess da;

        #region 构造函数
        public Init()
        {


        }
        #endregion

        /// <summary>
        /// 注消操作
        /// </summary>
        /// <returns></returns>
        public bool Logout()
        {
            // Any failure, including failing to create the service, is reported as false instead
            // of an exception.
            try
            {
                IRUsersManage accountLogin = ClientSys.User.RemotingFactory.CreatePUsersManage();
                return accountLogin.ServerLogout(ClientSys.User.HostName);
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// 登陆操作
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            //下载新版本升级程序
            DownUpdate();

            // SelectDate has an empty body, so this call changes nothing.
            SelectDate();
            string DatabaseName = null;
            // DatabaseName has just been set to null, so this test always passes and
            // SelectDatabase(null) decides the database.
            if ((DatabaseName == null) || (DatabaseName == ""))
            {
                DatabaseName = SelectDatabase(null);
                if ((DatabaseName == null) || (DatabaseName == ""))
                {
                    return false;
                }
            }
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();

            //自动更新
            string UploderPath = AppDomain.CurrentDomain.BaseDirectory + "Uplader\\Uplader.exe";
            // The first BaseVersion value from the chosen database's version table is taken as the
            // newest available version.
            string sNewVersion = da.GetFieldValuebyDbName(DatabaseName, "select top 1 BaseVersion from version ").ToString();
            XmlHelper.strPath = AppDomain.CurrentDomain.BaseDirectory + "TOPMR.exe.config";
            // An empty value on either side falls back to the same default, so a missing version
            // alone never triggers an update.
            if (sNewVersion == "")
                sNewVersion = "VG3.24.03.02";
            string sAppConfigVersion = XmlHelper.QueryBykey("Version");
            if (sAppConfigVersion == "")
                sAppConfigVersion = "VG3.24.03.02";
            if (Convert.ToInt32(sNewVersion.Replace("V", "").Replace("B", "").Replace("E", "").Replace("G", "").Replace("S", "").Replace(".", ""))
                > Convert.ToInt32(sAppConfigVersion.Replace("V", "").Replace("B", "").Replace("E", "").Replace("G", "").Replace("S", "").Replace(".", "")))
            {

                MessageBox.Show("有新版本需要升级");
                Process proc = new Process();
                proc.StartInfo.FileName = UploderPath;
                // The updater gets the config version and the database version as two arguments;
                // returning false stops the login while it runs.
                proc.StartInfo.Arguments = sAppConfigVersion + " " + sNewVersion;
                proc.Start();
                return false;
            }

            LoginForm LoginForm1 = new LoginForm(DatabaseName);
            LoginForm1.ShowDialog();
            // Closing or cancelling the login form restores the cursor and ends the login without
            // initialising anything.
            if (LoginForm1.DialogResult != DialogResult.OK)
            {
                Cursor.Current = Cursors.Default;
                return false;     //登录被取消
            }
            Cursor.Current = Cursors.WaitCursor;


            bool ReturnValue = SetInit(DatabaseName);

            Cursor.Current = Cursors.Default;
            return ReturnValue;
        }

        /// <summary>
        /// 网络更新主程序
        /// </summary>
        private static void DownUpdate()
        {
            // The updater version from the config is sent to the service's getIsExistFiles action;
            // a download happens only when the JSON reply has IsExistFiles equal to "1".
            string NowUpdater = System.Configuration.ConfigurationManager.AppSettings["UpdaterVersion"];
            string Url = ConfigurationManager.AppSettings["APPuser"] + "?action=getIsExistFiles&UpdaterVersion=" + NowUpdater;
            string result = HttpApi(Url, "", "get");
            JObject o = (JObject)JsonConvert.DeserializeObject(result);
            if (o != null && o["IsExistFiles"] != null && o["IsExistFiles"].ToString() == "1")
            {
                string FilePath = AppDomain.CurrentDomain.BaseDirectory + "Uplader\\";
                if (!Directory.Exists(FilePath)) Directory.CreateDirectory(FilePath);
                // Read-only flags are cleared so the files moved in below can replace the existing
                // ones.
                ClearReadOnly(new DirectoryInfo(@FilePath));//取消文件只读属性
                string DownFilePath = FilePath + o["FileName"].ToString();//下载后本地压缩文件位置
                Url = ConfigurationManager.AppSettings["APPuser"] + "?action=DownUpdater&FileName=" + o["FileName"].ToString();
                DownloadFile(Url, DownFilePath);//下载升级程序文件

                string ReturnStr = "";
                System.IO.FileInfo fi = new System.IO.FileInfo(DownFilePath);
                // The archive is deleted whether or not unpacking worked; a non-empty ReturnStr is
                // logged as an error and ends the update before any files are moved.
                ZipHelper.UnZipFile(DownFilePath, FilePath, out ReturnStr);
                fi.Delete();//删除压缩包
                if (ReturnStr != "") { UpdaterLog(FilePath + "UpdaterLog.txt", "错误：" + ReturnStr); return; }

                DateTime dt = DateTime.Now;
                // The first ten characters of FileName name the unpacked folder; files from all of
                // its subfolders are moved flat into Uplader, and a file with the same name
                // replaces the older one.
                string[] files = Directory.GetFiles(FilePath + o["FileName"].ToString().Substring(0, 10), "*.*", SearchOption.AllDirectories);
                foreach (string file in files)
                    MoveFile(file, FilePath + Path.GetFileName(file));//移动解压目录到上一级目录
                Directory.Delete(FilePath + o["FileName"].ToString().Substring(0, 10), true);//删除空目录

                //修改updater版本号
                XmlHelper.strPath = AppDomain.CurrentDomain.BaseDirectory + "TOPMR.exe.config";
                // The config's UpdaterVersion becomes those same ten characters, so the next start
                // reports the new updater version to the server.
                XmlHelper.Modify("UpdaterVersion", o["FileName"].ToString().Substring(0, 10));
                // In the log line, {1:G} is the time the update started, {2} the old updater
                // version and {0} the new one.
                UpdaterLog(FilePath + "UpdaterLog.txt", string.Format("升级程序日志：【升级时间：{1:G}，升级前版本：{2}，升级后版本：{0}】", o["FileName"].ToString().Substring(0, 10), dt, NowUpdater));
            }
        }
        /// <summary>
        /// Clears the read-only flag on every file and recurses into subfolders.
        /// </summary>
        private static void ClearReadOnly(DirectoryInfo folder)
        {
            FileSystemInfo[] fsinfos = folder.GetFileSystemInfos();
            foreach (FileSystemInfo fsinfo in fsinfos)
            {
                if (fsinfo is FileInfo)
                {
                    FileInfo fileInfo = new FileInfo(fsinfo.FullName);
                    fileInfo.IsReadOnly = false;
                }
                else if (fsinfo is DirectoryInfo)
                {
                    // Meeting a subfolder named Uplader returns from this whole call, so any
                    // entries after it at that level keep their flags.
                    if (fsinfo.Name == "Uplader") return;
                    DirectoryInfo subdir = new DirectoryInfo(fsinfo.FullName);
                    ClearReadOnly(subdir);

                }
            }
        }

        /// <summary>
        /// 升级日志，记录升级情况
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="log"></param>
        public static void UpdaterLog(string FileName, string log)
        {
            // Creates the log file the first time and appends a line to it afterwards.
            FileMode fm = FileMode.Create;
            if (File.Exists(FileName))
            {
                fm = FileMode.Append;
            }
            FileStream fs = new FileStream(FileName, fm, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(log);
            sw.Close();
            fs.Close();
        }

        public static void MoveFile(string oldPath, string newPath)
        {
            // File.Move throws when the target exists, so the target is deleted first; File.Delete
            // does nothing when no such file exists.
            File.Delete(newPath);  //同时会强制删掉外部程序占用的文件
            File.Move(oldPath, newPath);
        }

        /// <summary>
        /// Http请求访问WebApi
        /// </summary>
        /// <param name="url">WebApi控制器请求地址</param>
        /// <param name="jsonstr">表头Json数组数据</param>
        /// <param name="type">请求类型：GET、POST</param>
        public static string HttpApi(string url, string jsonstr, string type)
        {
            string returnValue = "";
            // Any failure, such as a network error or an error status, yields an empty string
            // instead of an exception.
            try
            {
                Encoding encoding = Encoding.UTF8;//UTF8编码
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Accept = "text/html,application/xhtml+xml,*/*";
                request.ContentType = "application/json";
                // The method name is upper-cased, and only a POST sends jsonstr as a UTF-8 body; a
                // GET sends no body.
                request.Method = type.ToUpper();
                //POST请求
                if (type.ToUpper() == "POST")
                {
                    byte[] buffer = encoding.GetBytes(jsonstr);
                    request.ContentLength = buffer.Length;
                    request.GetRequestStream().Write(buffer, 0, buffer.Length);
                }
                //GET请求
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    returnValue = reader.ReadToEnd();
                }
            }
            catch { returnValue = ""; }
            return returnValue;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="URL">下载文件地址</param>
        /// <param name="filename">下载后另存为（全路径）</param>

        /// <returns></returns>
        public static void DownloadFile(string URL, string filename)
        {
            try
            {
                // The response is copied to the file in chunks of up to 1024 bytes until Read
                // returns 0; exceptions are rethrown to the caller.
                HttpWebRequest Myrq = (HttpWebRequest)System.Net.HttpWebRequest.Create(URL);
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                System.IO.Stream st = myrp.GetResponseStream();
                System.IO.Stream so = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    // Pending window messages are processed between chunks so the UI keeps
                    // responding during the download.
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, by.Length);
                }
                so.Close();
                st.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 选择账套
        /// </summary>
        public string SelectDatabase(string DatabaseName)
        {
            // Returns the chosen database name, or null when the dates differ, no account set
            // exists, or the choice is cancelled.
            string dbStr = null;
            string dbStrRemark = null;
            IRUsersManage accountLogin = ClientSys.User.RemotingFactory.CreatePUsersManage();
            //检查系统日期是否冲突
            string sServerDateTime = accountLogin.GetServerSystemDateTime().ToString("yyyy-MM-dd");
            string sClientDateTime = System.DateTime.Now.ToString("yyyy-MM-dd");
            if (sServerDateTime != sClientDateTime)
            {//系统日期不冲突，才继续访问数据库，否则不让进系统操作。
                MessageBox.Show("本地日期与服务器日期不一致，\n 请调整后重新登陆！\n 服务器日期：" + sServerDateTime + " \n 客户端日期：" + sClientDateTime, "拓峰提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }


            ArrayList ALDatabaseNameList = new ArrayList();
            ArrayList TmpALDatabaseNameList = accountLogin.GetDatabaseNameList();//获取全部的套帐名
            if (TmpALDatabaseNameList == null || TmpALDatabaseNameList.Count == 0)
            {
                MessageBox.Show("无账套可选", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // The removal below works on ALDatabaseNameList, which is filled from the server's
            // list by Collection.ArrayListCopy.
            Collection.ArrayListCopy(ALDatabaseNameList, TmpALDatabaseNameList);
            // A name passed in is removed from the choices after trimming; Login passes null, so
            // every account set is offered.
            if (DatabaseName != null)
            {
                DatabaseName = DatabaseName.Trim();
                foreach (AccountStruct item in ALDatabaseNameList)
                {
                    if (item.DatabaseName == DatabaseName)
                    {
                        ALDatabaseNameList.Remove(item);
                        break;
                    }
                }
            }
            int DBNum = ALDatabaseNameList.Count;
            // More than one entry opens the chooser dialog, where Cancel returns null; exactly one
            // is taken without asking; none shows a message and returns null.
            if (DBNum > 1)
            {
                SelectedDatabaseName ChooseDatabase = new SelectedDatabaseName(ALDatabaseNameList);
                if (ChooseDatabase.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }
                dbStr = ChooseDatabase.AccountName;
                dbStrRemark = ChooseDatabase.AccountRemark;
            }
            else if (DBNum == 1)
            {
                dbStr = ((AccountStruct)ALDatabaseNameList[0]).DatabaseName;
                dbStrRemark = ((AccountStruct)ALDatabaseNameList[0]).Remark;
            }
            else
            {
                MessageBox.Show("账套(" + dbStr + ")" + dbStrRemark + "不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return dbStr;
        }
        /// <summary>
        /// 设法客户端日期变量
        /// </summary>
        public void SelectDate()
        {
        }

        /// <summary>
        /// 设置初始化数据
        /// </summary>
        /// <param name="DatabaseName"></param>
        /// <returns></returns>
        public bool SetInit(string DatabaseName)
        {
            // Runs the version setup, then permissions, system options and the date; any false
            // result ends the method with false.
            IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();

            #region SetVersion
            try
            {
                // Each non-empty column of the first Version row overwrites the matching static
                // ClientSys.Version value; an empty BaseVersion sets DBVer to an empty string.
                System.Data.DataSet dst = da.DataSetLoad(ClientSys.User.HostName, "Version", "select top 1 * from Version");
                if (dst.Tables[0].Rows.Count > 0)
                {
                    if (dst.Tables[0].Rows[0]["VersionName"].ToString() != "")
                        ClientSys.Version.DBVerName = (dst.Tables[0].Rows[0]["VersionName"]).ToString();
                    if (dst.Tables[0].Rows[0]["Version"].ToString() != "")
                        ClientSys.Version.DBVerNo = (dst.Tables[0].Rows[0]["Version"]).ToString();
                    if (dst.Tables[0].Rows[0]["ReportConnString"].ToString() != "")
                        ClientSys.Version.ReportConnString = (dst.Tables[0].Rows[0]["ReportConnString"]).ToString();
                    if (dst.Tables[0].Rows[0]["BaseVersion"].ToString() != "")
                        ClientSys.Version.DBVer = (dst.Tables[0].Rows[0]["BaseVersion"]).ToString();
                    else ClientSys.Version.DBVer = "";
                }
                // Empty values after the query fall back to "TPos" and "1.0"; an exception
                // anywhere in this block is ignored and loading carries on.
                if (ClientSys.Version.DBVerName == "")
                {
                    ClientSys.Version.DBVerName = "TPos";
                }
                if (ClientSys.Version.DBVerNo == "")
                {
                    ClientSys.Version.DBVerNo = "1.0";
                }
            }
            catch
            {
            }
            #endregion SetVersion

            //初始化权限
            if (!PermissionManage.LoadPermission())
                return false;

            //载入系统选项
            if (!SysOptionManage.LoadSysOption())
                return false;

            //设置系统日期
            if (!this.SetDateTime(da))
                return false;

            // Reaching this point means permissions, system options and the system date all loaded
            // successfully.
            return true;
        }

        //设置系统日期变量
        public bool SetDateTime(RemotingUtility.IRDataAccess da)
        {
            // The date values come from the server's clock, not the local one.
            DateTime dt = da.GetSystemDateTime();
            // Formatting as yyyy-MM-dd and parsing the result back drops the time of day, and the
            // seven-days-earlier values are derived from that same server time.
            User.DDate = Convert.ToDateTime(dt.ToString("yyyy-MM-dd"));
            User.DDate7ago = User.DDate.AddDays(-7);
            User.Date = dt.ToString("yyyy-MM-dd");
            User.Date7ago = dt.AddDays(-7).ToString("yyyy-MM-dd");

            return true;
        }
    }
}
