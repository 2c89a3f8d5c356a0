/*
 * Provides static helpers for the client. They save edited DataSets through the remote
 * IRDataAccess with prompts and error messages, and encrypt with DES under a fixed key to keep the
 * remembered user name in SaveUser.txt. Others look up the host name and IP, list printers, test
 * whether a file is locked, parse XML into a DataSet and apply a skin from SkinInit.txt.
 * UserRenewal is an instance Tick handler that calls UserRenewal on the server for this host.
 * Static fields such as IsOut and the Word page settings hold process-wide state, and
 * SheetManage.MainFormClose reads IsOut.
 */
using System;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Collections;
using System.Data;
using RemotingUtility;
using ClientSys;
using DevExpress.XtraEditors;
using MySkin;

namespace ClientUtility
{
	public class Utility
	{
        /// <summary>
        /// Starts as Word's A4 paper size, converted from the interop enum to int; Orientation
        /// below starts as portrait in the same way.
        /// </summary>
        public static int WdPaperSize = Convert.ToInt32(Microsoft.Office.Interop.Word.WdPaperSize.wdPaperA4);

        public static int Orientation = Convert.ToInt32(Microsoft.Office.Interop.Word.WdOrientation.wdOrientPortrait);

        public Utility()
        {
        }
		//用来密钥
	    const string sKey="u?A???R?";


		#region 由客户端定时同步服务器计时  事件

		/// <summary>
		/// sender must be a Windows Forms Timer, or the cast throws. The timer is paused during the
		/// remote call and re-enabled afterwards, so the interval counts from the end of each call.
		/// Any failure is ignored, and the renewal runs again on the next tick.
		/// </summary>
		public  void UserRenewal(object sender,EventArgs e)
		{
			Timer tm=(Timer)sender;
			tm.Enabled=false;	
			try
			{
				IRUsersManage ir= User.RemotingFactory.CreatePUsersManage();
				ir.UserRenewal(User.HostName);
			}
			catch
			{}
			tm.Enabled=true;
		}
		#endregion

		public static bool IsClosed = false;
        /// <summary>
        /// 退出
        /// </summary>
        public static bool IsOut = false;

        /// <summary>
        /// 对保存数据提示并保存/不提示保存
        /// </summary>
        /// <param name="da"></param>
        /// <param name="ds"></param>
        public static bool Save(IRDataAccess da, DataSet ds, string[] Tables, bool askFirst)
        {
            // Returns true when ds has no changes, when the user answers No (the changes stay
            // pending) or after a successful save, and false after a reported failure. With
            // askFirst false the question is skipped and the save runs at once.
            if (ds.HasChanges())
            {
                DialogResult dr;
                if (askFirst)
                {
                    dr = MessageBox.Show("数据已更改，是否保存?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dr = DialogResult.Yes;
                }
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        DataSet dsChange = new DataSet();
                        // Only the changed rows of the tables named in Tables are merged into a
                        // new DataSet, so the server receives just those rows. A name that is not
                        // in the changes leads to an exception handled below.
                        for (int i = 0; i < Tables.Length; i++)
                        {
                            dsChange.Merge(ds.GetChanges().Tables[Tables[i]]);
                        }
                        da.DataSetSave(User.HostName, dsChange, Tables);
                        // Changes are accepted only after DataSetSave returns, so on an exception
                        // ds still holds its edits, except on the SqlException path, which rejects
                        // them.
                        ds.AcceptChanges();
                    }
                    catch (System.Data.OleDb.OleDbException ex)
                    {
                        MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;

                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // Number 547 gets the "already in use, cannot change or delete" message
                        // and 2627 or 2601 the duplicate-data message. Any other number is shown
                        // in parentheses before the server message.
                        if (ex.Number == 547)
                        {
                            MessageBox.Show("该条目已经被使用，不能修改或删除", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (ex.Number == 2627 || ex.Number == 2601)
                        {
                            MessageBox.Show("数据重复,请核对后重新输入！");
                        }
                        else
                        {
                            MessageBox.Show("(" + ex.Number.ToString() + ")" + ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Rolls ds back to its last accepted state and discards the user's edits;
                        // the other failure paths keep the edits.
                        ds.RejectChanges();
                        return false;
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // An exception whose message is exactly this text is not shown and returns
                        // true; any other message is shown and returns false.
                        if (ex.Message != "未将对象引用设置到对象的实例。")
                        {
                            MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        return true;
                    }

                }
            }

            return true;
        }


        /// <summary>
        /// Runs exactly the same steps and returns the same results as Save with askFirst; the
        /// bodies are separate copies, so a change to one does not reach the other.
        /// </summary>
        public static bool SaveByte(IRDataAccess da, DataSet ds, string[] Tables, bool askFirst)
        {
            if (ds.HasChanges())
            {
                DialogResult dr;
                if (askFirst)
                {
                    dr = MessageBox.Show("数据已更改，是否保存?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dr = DialogResult.Yes;
                }
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        DataSet dsChange = new DataSet();
                        for (int i = 0; i < Tables.Length; i++)
                        {
                            dsChange.Merge(ds.GetChanges().Tables[Tables[i]]);
                        }
                        da.DataSetSave(User.HostName, dsChange, Tables);
                        ds.AcceptChanges();
                    }
                    catch (System.Data.OleDb.OleDbException ex)
                    {
                        MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;

                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        if (ex.Number == 547)
                        {
                            MessageBox.Show("该条目已经被使用，不能修改或删除", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (ex.Number == 2627 || ex.Number == 2601)
                        {
                            MessageBox.Show("数据重复,请核对后重新输入！");
                        }
                        else
                        {
                            MessageBox.Show("(" + ex.Number.ToString() + ")" + ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        ds.RejectChanges();
                        return false;
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message != "未将对象引用设置到对象的实例。")
                        {
                            MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        return true;
                    }

                }
            }

            return true;
        }

		#region 保存数据提示

		/// <summary>
		/// 对保存数据提示并保存
		/// </summary>
		/// <param name="da"></param>
		/// <param name="ds"></param>
        public static int Save(IRDataAccess da, DataSet ds, string[] Tables)
		{
			// Asks Yes/No/Cancel and returns a status code. 0 means no changes or a successful
			// save, and 1 means the user chose No and the changes were rejected. 2 means Cancel or
			// a failed save, and in both cases ds keeps its pending edits. Unlike the
			// four-argument Save, every exception is shown the same way.
			if (ds.HasChanges())
			{
				DialogResult dr=MessageBox.Show("数据已更改，是否保存?","提示",MessageBoxButtons.YesNoCancel ,MessageBoxIcon.Question);
				if(dr==DialogResult.Yes) 
				{
					try
					{
                        DataSet dsChange = new DataSet();
                        for (int i = 0; i < Tables.Length; i++)
                        {
                            dsChange.Merge(ds.GetChanges().Tables[Tables[i]]);
                        }
                        da.DataSetSave(User.HostName, dsChange, Tables);
                        ds.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 2;
                    }
                }
                else
                {
                    if (dr == DialogResult.No)
                    {
                        ds.RejectChanges();
                        return 1;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return 2;
                    }
                }
            }
            return 0;
		}

        #endregion

        #region 添加密钥sha

		/// <summary>
		/// 生成密钥
		/// </summary>
		/// <returns>密钥</returns>
		public static string GenerateKey()
		{
			// DES.Create gives a provider with a fresh random eight-byte key, and those bytes are
			// turned into a string with ASCII decoding.
			DESCryptoServiceProvider desCrypto=(DESCryptoServiceProvider)DES.Create();
			return Encoding.ASCII.GetString(desCrypto.Key);
		}



        /// <summary>
        /// DES加密算法
        /// </summary>
        /// <param name="sInputString">未加密字符</param>
        /// <returns>加密字符</returns>
        public static string EncryptString(string sInputString)
        {

            // Encrypts the UTF-8 bytes with DES, sKey and the provider's default mode and padding.
            // The ciphertext comes back as uppercase hex pairs joined by hyphens. Its length
            // rounds up to the next multiple of eight bytes: "abc" (3 bytes) becomes 8 bytes,
            // written as 23 characters (16 hex digits and 7 hyphens), while an 8-byte input
            // becomes 16 bytes.
            byte[] data = Encoding.UTF8.GetBytes(sInputString);
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            ICryptoTransform desencrypt = DES.CreateEncryptor();
            byte[] result = desencrypt.TransformFinalBlock(data, 0, data.Length);
            return BitConverter.ToString(result);
        
        }
		/// <summary>
		/// DES解密算法
		/// </summary>
		/// <param name="sInputString">加密字符</param>
		/// <returns>字符串</returns>
        public static string DecryptString(string sInputString)
        {
            // Reverses EncryptString by splitting on hyphens, parsing each part as one hex byte
            // and decrypting with the same key and IV. An empty string yields one empty part, and
            // byte.Parse throws on it; text from another key fails in TransformFinalBlock or gives
            // other text.
            string[] sInput = sInputString.Split("-".ToCharArray());
            byte[] data = new byte[sInput.Length];
            for (int i = 0; i < sInput.Length; i++)
            {
                data[i] = byte.Parse(sInput[i], System.Globalization.NumberStyles.HexNumber);
            }
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            ICryptoTransform desencrypt = DES.CreateDecryptor();
            byte[] result = desencrypt.TransformFinalBlock(data, 0, data.Length);
            return Encoding.UTF8.GetString(result);
     
        }
		#endregion

		#region 保存用户名
		/// <summary>
		/// 保存用户名
		/// </summary>
		/// <param name="userName">用户名</param>
        public static void SaveUserName(string userName)
        {
            try
            {
                // FileMode.Create replaces any earlier file, so only the latest name is kept,
                // encrypted on one line; every error is ignored.
                using (System.IO.FileStream fileStream = new FileStream(Application.StartupPath + "\\SaveUser.txt", FileMode.Create, FileAccess.Write))
                {
                    using (System.IO.StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.WriteLine(EncryptString(userName));
                        streamWriter.Flush();
                    }
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// 读取保存的用户名
		/// </summary>
		/// <returns>用户名</returns>
        public static string GetUserName()
        {
            string str = "";
            try
            {
                // Returns "" when the file is missing or any step fails, including an empty file
                // (ReadLine gives null and DecryptString throws) and text that does not decrypt.
                if (File.Exists(Application.StartupPath + "\\SaveUser.txt"))
                {
                    using (System.IO.FileStream fileStream = new FileStream(Application.StartupPath + "\\SaveUser.txt", FileMode.Open, FileAccess.Read))
                    {
                        using (System.IO.StreamReader streamReader = new StreamReader(fileStream))
                        {
                            str = DecryptString(streamReader.ReadLine());
                        }
                    }
                }
            }
            catch
            {
            }
            return str;
        }
		#endregion

		#region 取得机器名,IP

        /// <summary>
        /// 返回机器名
        /// </summary>
        /// <returns>机器名</returns>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }
		/// <summary>
		/// 得到机器IP
		/// </summary>
		/// <returns></returns>
		public static string GetIP()
		{
			// Resolves this machine's own name and returns the first address in the list, whatever
			// its address family; an empty list throws IndexOutOfRangeException to the caller.
			IPHostEntry ipHE=Dns.GetHostByName(GetHostName());
			IPAddress[] ips=ipHE.AddressList;
			return ips[0].ToString();
		}

		#endregion

		#region 得到打印机
		/// <summary>
		/// 得到本地所有的打印机名称
		/// </summary>
		/// <returns>打印机集合</returns>
		public static ArrayList GetPrinter()
		{
			ArrayList list=new ArrayList();
			try
			{
				PrintDocument pd=new PrintDocument();
				// Names come from PrinterSettings.InstalledPrinters; on an error the list gathered
				// so far, possibly empty, is returned.
				foreach (String s in PrinterSettings.InstalledPrinters)
				{
					list.Add(s);
				}
			}
			catch
			{
			}
			return list;
		}


		/// <summary>
		/// 得到本地默认打印机
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultPrinter()
		{
			try
			{
				System.Drawing.Printing.PrintDocument pd=new PrintDocument();
				// A new PrintDocument starts with the system default printer, so PrinterName gives
				// that printer's name; any error returns "".
				return pd.PrinterSettings.PrinterName;
			}
			catch
			{
				return "";
			}
		}
		#endregion

		#region 判断文件被占用

		/// <summary>
		/// 判断文件是否被占用
		/// </summary>
		/// <param name="fileName">文件路径</param>
		public static bool IsFileInUse(string fileName)   
		{   
		    bool inUse=true;   
			if(File.Exists(fileName))
			{
				FileStream   fs   =   null;   
				try   
				{   
					// Opening for read with FileShare.None succeeds only when no other handle is
					// open, so success means the file is not in use. Any exception, including
					// access denied, leaves inUse true; a file that does not exist returns false.
					fs   =   new  FileStream(fileName,   FileMode.Open,   FileAccess.Read,    FileShare.None);           
					inUse   =   false;   
				}   
				catch(Exception ex)   
				{   
					Console.WriteLine(ex.Message.ToString());   
				}   
				finally   
				{   
					if(fs   !=   null)                   fs.Close();   
				}   
				return   inUse;
			}
			else
				return false;
		}

		#endregion

		#region Xml转换
		/// <summary>
		/// 将XML字符串转换为表集
		/// </summary>
		/// <param name="xmlString">XML字符串</param>
		/// <returns>数据集</returns>
		public static DataSet XmlStringToDataSet(string xmlString)
		{
			DataSet ds=new DataSet();
			try
			{
				// The string is encoded as UTF-8 bytes for ReadXml. A parse failure or null input
				// is swallowed, and the DataSet comes back as read so far, possibly empty.
				System.IO.MemoryStream stream=new System.IO.MemoryStream(Encoding.UTF8.GetBytes(xmlString));
				ds.ReadXml(stream);

			}
			catch
			{}
			return ds;
		}
		#endregion

		#region 初始化统一皮肤

		/* 初始化全局统一皮肤
		 * 调用方法:InitLookAndFeel(窗体Form);
		 */
		public static void InitLookAndFeel(XtraForm xf)
		{
			FileStream fileStream=null;
			StreamReader streamReader=null;
			try
			{
				string appPath=AppDomain.CurrentDomain.BaseDirectory;

				string strSkinInitFileName=appPath+"SkinInit.txt";
				
				// OpenOrCreate means a missing SkinInit.txt is created empty instead of raising an
				// error.
				fileStream = new FileStream(
					strSkinInitFileName,
					FileMode.OpenOrCreate,
					FileAccess.Read);
				streamReader = new StreamReader(fileStream);
				string strYPInfo=streamReader.ReadLine();
				// The first line is read as "style,skin": for example, "3,Name" sets Style to
				// (LookAndFeelStyle)3 and SkinName to "Name". A line without a comma, a
				// non-numeric style or any other error is ignored, and the form keeps its current
				// look.
				if(strYPInfo!="")
				{
					LookAndFeelMenu.RegisterSkin();
					string[] strs=strYPInfo.Split(',');
					xf.LookAndFeel.Style = (DevExpress.LookAndFeel.LookAndFeelStyle)Convert.ToInt32(strs[0]);
					xf.LookAndFeel.SkinName = strs[1];
					// With UseDefaultLookAndFeel off, the form uses these settings instead of the
					// application-wide default.
					xf.LookAndFeel.UseDefaultLookAndFeel = false;
				}
			}
			catch
			{

			}
			finally
			{
				// Closed in finally so the file handle is released even when reading or parsing
				// throws.
				if (streamReader!=null)streamReader.Close();
				if (fileStream!=null)fileStream.Close();
			}
		}
		#endregion
	}
}
