/*
 * Fetches data from the remote download service as zipped bytes, writes them as a .zip into a
 * per-user folder, unpacks it with FileZipManage and loads the .xml files found there into a
 * DataSet. Each folder is named from ClientSys.User's location code and user code and lives under
 * SyncData or SyncDataReport in the program folder. Most methods delete and recreate that folder
 * before writing, so only the latest download is read; SyncDataExport reuses an existing folder
 * instead. One branch of DataExport works the other way round: it queries several databases,
 * writes the merged tables as XML and zips them.
 */
using System;
using System.IO;
using RemotingUtility;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using System.Data;
namespace ClientUtility
{
    //接受传过来的byte[] 转换成文件写入
    public class DataManage
    {
        //远程客户端同步下数据
        public static void DataExportSyncData()
        {
            // Any exception, including file or archive errors, is shown in a message box rather
            // than passed to the caller.
            try
            {
                IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
                string fileName, zFile;
                // For location code A01 and user code u1 this gives StartupPath\SyncData\A01_u1,
                // and the archive inside it is A01_u1.zip.
                fileName = Application.StartupPath + "\\SyncData\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;

                zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";

                // When the factory gives no service object the method does nothing and shows no
                // message.
                if (DOWN != null)
                {
                    byte[] bt1 = DOWN.DataExportSyncData(ClientSys.User.HostName);
                    if (bt1 == null)
                    {
                        MessageBox.Show("文件不存在！");
                        return;
                    }

                    // An empty reply returns quietly, leaving any earlier folder contents
                    // untouched.
                    if (bt1.Length == 0)
                    {
                        return;
                    }

                    // The folder is removed recursively so that files from a previous sync are not
                    // read together with the new ones.
                    if (System.IO.Directory.Exists(fileName))
                    {
                        System.IO.Directory.Delete(fileName, true);
                    }

                    System.IO.Directory.CreateDirectory(fileName);

                    if (System.IO.File.Exists(zFile))
                    {
                        System.IO.File.Delete(zFile);
                    }

                    System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                    file2.Write(bt1, 0, bt1.Length);
                    file2.Close();
                    // The readers in this class scan fileName for .xml files right after this
                    // call, so they rely on the archive's contents landing in that folder.
                    FileZipManage.UnZipFile(zFile);
                }

            }
            catch (Exception EErr)
            {
              MessageBox.Show(EErr.Message);
            }
        }
        // 创建压缩包
        public static DataSet DataExport(string spName, System.Collections.ArrayList parName, System.Collections.ArrayList parValue, System.Collections.ArrayList Customer = null)
        {
            // With Customer null the data comes from the server as a zip; otherwise it is queried
            // from other databases and zipped locally, and ds is returned in both cases.
            DataSet ds = new DataSet();
            if (Customer == null)
            {
                IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
                string fileName, zFile;
                fileName = Application.StartupPath + "\\SyncDataReport\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
                zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";

                if (DOWN != null)
                {
                    // This path matches DataExport_XSD below: the server's DataExport_XSD reply is
                    // unpacked into SyncDataReport and read with ReadXml_XSD.
                    byte[] bt1 = DOWN.DataExport_XSD(ClientSys.User.HostName, spName, parName, parValue);
                    if (bt1 == null)
                    {
                        MessageBox.Show("文件不存在！");
                        return ds;
                    }

                    // An empty reply only shows a message; the method still writes, unpacks and
                    // reads it.
                    if (bt1.Length == 0)
                    {
                        MessageBox.Show("文件不可用！");
                    }

                    if (System.IO.Directory.Exists(fileName))
                    {
                        System.IO.Directory.Delete(fileName, true);
                    }

                    System.IO.Directory.CreateDirectory(fileName);

                    if (System.IO.File.Exists(zFile))
                    {
                        System.IO.File.Delete(zFile);
                    }

                    System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                    file2.Write(bt1, 0, bt1.Length);
                    file2.Close();
                    FileZipManage.UnZipFile(zFile);
                    ds = ReadXml_XSD(fileName);
                }
            }
            else
            {
                // The database lookup runs only when system option 1022 equals "y", compared
                // case-insensitively; otherwise ds stays empty and an empty folder is zipped.
                if (SysOptionManage.GetStringOption("1022").ToLower() == "y")
                {
                    string sql = "select * from FOT_RelatedUnit where CSTypeID='1' and UnitTypeID=1 and UnitSubTypeID=5";
                    // A first Customer entry of "a" selects every matching related unit; any other
                    // value filters by RelName, with single quotes doubled so it stays one SQL
                    // literal.
                    if (Customer[0].ToString() != "a")
                        sql += " and RelName='" + Customer[0].ToString().Replace("'", "''") + "'";
                    DBUtil.IDbAccess DbAccess = DBHelper.GetIDb(null);
                    DataTable dt = DbAccess.GetDataTable(sql);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows with a blank DBConn are skipped; the value names the connection
                        // that DBHelper.GetIDb opens for that unit.
                        string dnName = dt.Rows[i]["DBConn"].ToString();
                        if (string.IsNullOrWhiteSpace(dnName))
                            continue;
                        DBUtil.IDbAccess DNbAccess = DBHelper.GetIDb(dnName);
                        DNbAccess.IsKeepConnect = true;
                        // The query is parValue[0] with the unit's RelName added as a first column
                        // named 加盟商, e.g. "select top 100000 * from (select a,b from t) x" becomes
                        // "select top 100000 * from (select 'Shop1' 加盟商,a,b from t) x"; text
                        // without that exact prefix runs unchanged.
                        sql = parValue[0].ToString().Replace("select top 100000 * from (select", "select top 100000 * from (select '" + dt.Rows[i]["RelName"].ToString().Replace("'", "''") + "' 加盟商,");
                        DataTable src = DNbAccess.GetDataTable(sql);
                        // Merging tables with the same name adds their rows together, so the
                        // units' results end up in one table.
                        ds.Merge(src);
                        DBHelper.CloseIDbs(DNbAccess);
                    }
                }
                // This branch builds its path from AppDomain.BaseDirectory and the SyncData
                // folder, not SyncDataReport.
                string fileName = AppDomain.CurrentDomain.BaseDirectory, zFile;
                fileName += "SyncData\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
                zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";
                if (System.IO.Directory.Exists(fileName))
                {
                    System.IO.Directory.Delete(fileName, true);
                }
                System.IO.Directory.CreateDirectory(fileName);
                // Each table is written with its schema to TableName.xml, and the whole folder is
                // then zipped into zFile, which sits inside that same folder.
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    string filepath = fileName + "\\" + ds.Tables[i].TableName + ".xml";
                    ds.Tables[i].WriteXml(filepath, XmlWriteMode.WriteSchema);
                }
                FileZipManage.CreateZipFile(fileName, zFile);
            }
            return ds;
        }

        //将xml文件导入到dataset中
        public static void DataExport(DataSet ds, string spName, System.Collections.ArrayList parName, System.Collections.ArrayList parValue)
        {
            // This overload fills the caller's ds instead of returning a new set, taking the rows
            // from the first .xml file found after unpacking.
            IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
            string fileName, zFile;
            fileName = Application.StartupPath + "\\SyncDataReport\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
            zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";

            if (DOWN != null)
            {
                byte[] bt1 = DOWN.DataExport(ClientSys.User.HostName, spName, parName, parValue);
                if (bt1 == null)
                {
                    MessageBox.Show("文件不存在！");
                    return;
                }

                if (bt1.Length == 0)
                {
                    MessageBox.Show("文件不可用！");
                }

                if (System.IO.Directory.Exists(fileName))
                {
                    System.IO.Directory.Delete(fileName, true);
                }

                System.IO.Directory.CreateDirectory(fileName);

                if (System.IO.File.Exists(zFile))
                {
                    System.IO.File.Delete(zFile);
                }

                System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                file2.Write(bt1, 0, bt1.Length);
                file2.Close();
                FileZipManage.UnZipFile(zFile);
                // ds1 gets ds's table structure by merging each table, and Clear then drops the
                // rows so that ReadXml loads the file into the existing columns.
                DataSet ds1 = new DataSet();
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    ds1.Merge(ds.Tables[i]);
                }
                ds1.Clear();
                ds1.DataSetName = "NewDataSet";
                ds1.ReadXml(ReturnXml(fileName)); //读取某个文件中的文件
                // The rows read from the file are merged back into the caller's ds.
                ds.Merge(ds1);
            }
        }

        //将xml文件中的每一行放入数据集合
        public static void DataExportByMany(DataSet ds, string spName, System.Collections.ArrayList parName, System.Collections.ArrayList parValue)
        {
            IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
            string fileName, zFile;
            fileName = Application.StartupPath + "\\SyncDataReport\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
            zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";

            if (DOWN != null)
            {
               byte[] bt1 = DOWN.DataExport(ClientSys.User.HostName, spName, parName, parValue);
                if (bt1 == null)
                {
                    MessageBox.Show("文件不存在！");
                    return;
                }

                if (bt1.Length == 0)
                {
                    MessageBox.Show("文件不可用！");
                }

                if (System.IO.Directory.Exists(fileName))
                {
                    System.IO.Directory.Delete(fileName, true);
                }

                System.IO.Directory.CreateDirectory(fileName);

                if (System.IO.File.Exists(zFile))
                {
                    System.IO.File.Delete(zFile);
                }

                System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                file2.Write(bt1, 0, bt1.Length);
                file2.Close();
                FileZipManage.UnZipFile(zFile);
                DataSet ds1 = new DataSet();
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    ds1.Merge(ds.Tables[i]);
                }
                ds1.Clear();
                ds1.DataSetName = "NewDataSet";
                ReturnXml(ds1, fileName); //读取某个文件中的文件
                ds.Merge(ds1);
            }
        }
        //一直查询，直到查询到xml文件
        public static void ReturnXml(DataSet ds, string filepath)
        {
            // One pass over the folder: every file with an .xml extension, matched
            // case-insensitively, is read into ds in the order GetFiles returns them.
            string[] files=Directory.GetFiles(filepath);
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                if (extension == ".xml")
                {
                    ds.ReadXml(file);
                }
            }
        }
        //一直查询，直到查询到xml文件,返回文件名
        public static string ReturnXml(string filepath)
        {
            // Returns the path of the first .xml file found, or an empty string when the folder
            // holds none.
            string[] files = Directory.GetFiles(filepath);
            string fileNames="";
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                if (extension == ".xml")
                {
                    fileNames = file;
                    break;
                }
            }
            return fileNames;
        }
        /// <summary>
        /// 远程从服务器上导出数据集对象（XSD和XML文件）
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="parName"></param>
        /// <param name="parValue"></param>
        /// <returns></returns>
        public static DataSet DataExport_XSD(string spName, System.Collections.ArrayList parName, System.Collections.ArrayList parValue)
        {
           
            // The folder is cleared before writing, so the returned set holds only this download;
            // a null reply returns an empty set.
            IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
            string fileName, zFile;
            fileName = Application.StartupPath + "\\SyncDataReport\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
            zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";
            DataSet ds = new DataSet();
            if (DOWN != null)
            {
                byte[] bt1 = DOWN.DataExport_XSD(ClientSys.User.HostName, spName, parName, parValue);
                if (bt1 == null)
                {
                    MessageBox.Show("文件不存在！");
                    return ds;
                }

                // An empty reply shows a message, but processing continues.
                if (bt1.Length == 0)
                {
                    MessageBox.Show("文件不可用！");
                }

                if (System.IO.Directory.Exists(fileName))
                {
                    System.IO.Directory.Delete(fileName, true);
                }

                System.IO.Directory.CreateDirectory(fileName);

                if (System.IO.File.Exists(zFile))
                {
                    System.IO.File.Delete(zFile);
                }

                System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                file2.Write(bt1, 0, bt1.Length);
                file2.Close();
                FileZipManage.UnZipFile(zFile);
                ds = ReadXml_XSD(fileName);
            }
            return ds;
        }
        //远程客户端同步下来的数据
        public static DataSet SyncDataExport(string spName, System.Collections.ArrayList parName, System.Collections.ArrayList parValue)
        {
            DataSet ds = new DataSet();
            try
            {
                // Unlike the other methods, this one uses the SyncData folder and does not delete
                // it first, so XML files from earlier syncs are read along with new ones.
                IRDownLoadFile DOWN = ClientSys.User.RemotingFactory.CreatePDownLoadFile();
                string fileName, zFile;
                fileName = Application.StartupPath + "\\SyncData\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode;
                zFile = fileName + "\\" + ClientSys.User.LocationCode + "_" + ClientSys.User.UserCode + ".zip";

                if (DOWN != null)
                {
                    byte[] bt1 = DOWN.DataExport(ClientSys.User.HostName, spName, parName, parValue);
                   
                    if (bt1 == null)
                    {
                        MessageBox.Show("文件不存在！");
                    }

                    if (bt1.Length == 0)
                    {
                        MessageBox.Show("文件不可用！");
                    }
                    // A reply of exactly 22 bytes is not unpacked; the XML already in the folder
                    // is read and returned.
                    if (bt1.Length == 22)
                    {
                        ds = ReadXml(fileName);
                        return ds;
                    }
                    // When the folder already exists, the bytes go to temp.zip, which is unpacked,
                    // read and then deleted, while the folder's other files are kept.
                    if (System.IO.Directory.Exists(fileName))
                    {
                        string temp = fileName + "\\temp.zip";
                        System.IO.FileStream file1 = new System.IO.FileStream(temp, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                        file1.Write(bt1, 0, bt1.Length);
                        file1.Close();
                        FileZipManage.UnZipFile(temp);
                        ds = ReadXml(fileName); //读取某个文件中的文件
                        File.Delete(temp);
                        return ds;
                    }

                    // On first use the folder is created and the archive is written under the
                    // normal zip name.
                    System.IO.Directory.CreateDirectory(fileName);

                    System.IO.FileStream file2 = new System.IO.FileStream(zFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                    file2.Write(bt1, 0, bt1.Length);
                    file2.Close();
                    FileZipManage.UnZipFile(zFile);
                    ds = ReadXml(fileName); //读取某个文件中的文件
                    return ds;
                }

            }

            catch (Exception EErr)
            {
                MessageBox.Show(EErr.Message);
            }
            return ds;
        }

        //读取某个文件中的文件
        public static DataSet ReadXml(string filepath)
        {
            // Each .xml file is loaded into its own DataSet, with its schema taken from that file,
            // and merged in, so same-named tables across files combine their rows.
            DataSet ds = new DataSet();
            string[] files = Directory.GetFiles(filepath);
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                if (extension == ".xml")
                {
                    DataSet page = new DataSet();
                    page.ReadXml(file);
                    ds.Merge(page);
                }
            }
            return ds;
        }
        //读取某个文件中所有的文件（XSD或者Xml格式文件得到DataSet对象）
        public static DataSet ReadXml_XSD(string filepath)
        {
            // All .xml files are read into one DataSet through streams; any exception stops the
            // loop silently and returns what was read so far.
            DataSet ds = new DataSet();
            try
            {
                string[] files = Directory.GetFiles(filepath);
                foreach (var file in files)
                {
                    string extension = Path.GetExtension(file).ToLower();
                    if (extension == ".xml")
                    {
                        using (var fileStream = new FileStream(file, FileMode.Open))
                        {
                            using (var streamReader = new StreamReader(fileStream))
                            {
                                ds.ReadXml(streamReader);
                            }
                        }
                    }
                }
            }
            catch
            { }
            return ds;
        }
    }
}
