/*
 * Keeps a static list of system parameters read from the FOD_Parameter table for the current
 * location, and offers lookups plus number and text formatting helpers. LoadSysOption fetches the
 * rows over remoting and SetOption(DataSet) rebuilds the list from them. Until that has run, the
 * Get*Option readers return their defaults (-1, false, empty string). GetSumFormat turns a
 * decimal-place option into a composite format string, which GetPosFormatValue uses for rounding.
 * PrintStringStyle pads or shortens text to a byte width for fixed-width printing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using RemotingUtility;
using ClientSys;
namespace ClientUtility
{
	// system option
	public struct OptionStruct
	{
		public string ParaCode;
		public string ParaDescribe;
		public bool IsUse;
		public string DefaultValue;

		public OptionStruct(string ParaCode, string ParaDescribe, bool IsUse, string DefaultValue)
		{
			this.ParaCode = ParaCode;
			this.ParaDescribe = ParaDescribe;
			this.IsUse = IsUse;
			this.DefaultValue = DefaultValue;
		}
	}

	public class SysOptionManage
	{
		//参数集
		private static ArrayList alOption = new ArrayList();

		public static bool LoadSysOption()
		{
			try
			{
                DataSet  sysoptionDataSet = new DataSet();
                IRDataAccess remoting = ClientSys.User.RemotingFactory.CreatePDataAccess();
                // Only rows with IsUse=1 for the current LocationID are fetched. Single quotes are
                // doubled so the ID fits inside the SQL literal, and a null LocationID becomes an
                // empty string through the + "" concatenation.
                sysoptionDataSet.Merge(remoting.DataSetLoad(User.HostName ,"FOD_Parameter", "Select * from FOD_Parameter where IsUse=1 and LocID = '" + (ClientSys.User.LocationID + "").Replace("'", "''") + "'"));
                SetOption(sysoptionDataSet);

			}	
			catch(Exception err)		
			{
				MessageBox.Show(err.Message,"警告",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		public static void SetOption(DataSet ds)
		{
			//把系统参数的值放入数组列表中
			alOption.Clear();
			// The DataSet must contain a table named FOD_Parameter with the ParaCode,
			// ParaDescribe, DefaultValue and IsUse columns read below.
			for(int i = 0; i < ds.Tables["FOD_Parameter"].Rows.Count; i ++)
			{
				string sParaCode = ds.Tables["FOD_Parameter"].Rows[i]["ParaCode"].ToString();
				string sParaDescribe = ds.Tables["FOD_Parameter"].Rows[i]["ParaDescribe"].ToString();
				bool boolIsUse ;
				string sDefaultValue = ds.Tables["FOD_Parameter"].Rows[i]["DefaultValue"].ToString();
				boolIsUse = Convert.ToBoolean(ds.Tables["FOD_Parameter"].Rows[i]["IsUse"]);

				OptionStruct os = new OptionStruct(sParaCode,sParaDescribe,boolIsUse,sDefaultValue);
				alOption.Add(os);	
			}			
		}
		//设置值
		public static void SetOption(string paraCode,string defaultValue)
		{
			for(int i = 0;i<alOption.Count;i++)
			{
				if(((OptionStruct)alOption[i]).ParaCode == paraCode)
				{
					// OptionStruct is a value type stored boxed, so the entry cannot be edited in
					// place. Instead it is rebuilt, removed and appended, which moves it to the
					// end of the list. Only the first match changes, and an unknown code changes
					// nothing.
					OptionStruct os = new OptionStruct(((OptionStruct)alOption[i]).ParaCode,((OptionStruct)alOption[i]).ParaDescribe,((OptionStruct)alOption[i]).IsUse,defaultValue);
					alOption.RemoveAt(i);
					alOption.Add(os);	
					return ;
				}
			}			

		}
		public static int GetOption(string Func)
		{
			// A null or blank name returns -1 without searching.
			if (Func == null || Func.Trim() == "") return -1;
			
			string tempFunc = Func.Trim().ToLower();

			try
			{
				foreach(OptionStruct os in alOption)
				{
					// ParaCode is compared case-insensitively. ParaDescribe is compared with the
					// trimmed, lowercased input, so a description only matches if it is stored in
					// lowercase. The first match wins.
					if(os.ParaCode.ToLower() == tempFunc || os.ParaDescribe == tempFunc  )
					{	
						// A DefaultValue that is not an integer throws here. The catch then
						// returns -1, the same as "not found".
						return Convert.ToInt32(os.DefaultValue);
					}
				}
			}
			catch {}
			return -1;
		}
        public static bool GetBoolOption(string Func)
        {
            if (Func == null || Func.Trim() == "") return false;

            string tempFunc = Func.Trim().ToLower();

            try
            {
                foreach (OptionStruct os in alOption)
                {
                    if (os.ParaCode.ToLower() == tempFunc || os.ParaDescribe == tempFunc)
                    {
                        // Convert.ToBoolean accepts only "True"/"False" text. A value such as "1"
                        // throws and yields false.
                        return Convert.ToBoolean(os.DefaultValue);
                    }
                }
            }
            catch { }
            return false;
        }
        public static string GetStringOption(string Func)
        {
            if (Func == null || Func.Trim() == "") return "";

            string tempFunc = Func.Trim().ToLower();

            try
            {
                foreach (OptionStruct os in alOption)
                {
                    if (os.ParaCode.ToLower() == tempFunc || os.ParaDescribe == tempFunc)
                    {
                        return os.DefaultValue;
                    }
                }
            }
            catch { }
            return "";
        }
		// FormatType 
		// QTY  数量小数位
		// PRICE 单价小数位
		// NAMT 金额小数位 

		public static string GetSumFormat(string FormatType)
		{
			// Example: an option QTY with DefaultValue "3" gives "{0:f3}", while a missing or
			// non-numeric option gives "{0:f2}".
			int iSumLen = GetOption(FormatType.Trim());
			if(iSumLen < 0) iSumLen = 2;

			//保留小数位数
			string theFormatString = "{0:f" + iSumLen + "}";
			
			return theFormatString;
		}

		public static string GetSumFormat(int intLen)
		{
			if(intLen < 0) intLen = 2;

			//保留小数位数
			string theFormatString = "{0:f" + intLen + "}";

			return theFormatString;
		}
		  


		public static string GetSumFormat(string FormatType,string masktype)
		{
			int iSumLen = GetOption(FormatType.Trim());
			if(iSumLen < 0) iSumLen = 2;

			//保留小数位数
			string theFormatString = "{0:"+masktype+iSumLen+"}";
			
			// masktype is the format letter; for example, "N" with 2 places gives "{0:N2}".
			return theFormatString;
		}
		public static string GetSumFormat(int intLen,string masktype)
		{
			if(intLen < 0) intLen = 2;

			//保留小数位数
			string theFormatString = "{0:"+masktype+intLen+"}";
			
			return theFormatString;
		}

		// 取得需要小数位数的值.
		//tag   Y-截取到指定小数位
		//      N-截取到指定小数位,第一位小数非0时进一位
		//      A-四舍五入
		public static decimal GetPosFormatValue(decimal value,string tag,string dot)
		{
			string str = value.ToString();
			string strInFo = str;
			// dot is the number of decimal places, as text. Decimal points are found by searching
			// for '.', so under a culture that prints another separator no branch runs and the
			// value returns unchanged.
			int i = Convert.ToInt32(dot);
			if(strInFo.Contains("."))  //有小数点
			{
				if(tag == "Y" )
				{
					// If the value has fewer decimals than requested, it is kept as is.
					if((str.IndexOf('.') +i +1) > str.Length)
						strInFo = str;
					else
						strInFo = str.Substring(0,str.IndexOf('.') + i+1);
				}
				else if( tag == "N")
				{
					if((str.IndexOf('.')+ i+1)< str.Length)
					{
						strInFo = str.Substring(0,str.IndexOf('.') + i+1);
						// Example with 1.2345 and dot "2": the value is cut to 1.23. The first
						// decimal digit is 2, which is non-zero, so 0.01 is added, giving 1.24.
						// With 1.0345 the first decimal is 0, so the result stays 1.03.
						string s = str.Substring(str.IndexOf('.')+1,1);
						if(s != "0")
						{
							strInFo =(Convert.ToDecimal(strInFo) + Convert.ToDecimal(Math.Pow(10,-i))).ToString();
						}
					}
					else
						strInFo = str;
				}
				else if(tag == "A")
				{
					// Rounds through the "F" format at i places, for example "{0:F2}".
					string formatStr = GetSumFormat(i,"F");
					strInFo = string.Format(formatStr,Convert.ToDecimal(strInFo));
				}
			}
			return Convert.ToDecimal(strInFo);
		}
		

		public static decimal GetLocationFormatValue(decimal value,string tag,string dot)
		{
			return GetPosFormatValue(value,tag,dot);
		}


		//返回规整为指定位数的字符串
		// position=-1:靠左 position=1:靠右 position=0:居中
		public static string PrintStringStyle(string str, int length,int position)
		{
			str=str.Trim();
			// Widths are counted in bytes of the default ANSI encoding, where a CJK character can
			// take two bytes.
			if(System.Text.Encoding.Default.GetBytes(str).Length<length)			
			{
				int j=length-System.Text.Encoding.Default.GetBytes(str).Length;
				if(position==-1)
				{
					str=str+GetSpace(j);
				}
				else if(position==0)
				{
					// With centring, any odd extra space goes to the right: j=5 puts 3 spaces
					// after and 2 before.
					str=str+GetSpace(j-j/2);
					str=GetSpace(j/2)+str;
				}
				else
				{
					// Any position other than -1 or 0 right-aligns.
					str=GetSpace(j)+str;						
				}
			}
			else if(System.Text.Encoding.Default.GetBytes(str).Length>length)			
			{						
				int lngStrLen = str.Length;
				// Characters are dropped one at a time until the byte length plus 3 fits, and the
				// remaining width is then filled with dots. For example, 12 bytes into 10 keeps 7
				// bytes and adds 3 dots. If length is below 3, the text ends up empty.
				for (int i = 0;i<lngStrLen;i++)
				{
					str = str.Substring(0,str.Length-1);
					if ((System.Text.Encoding.Default.GetBytes(str) .Length + 3)<= length)
					{
						str=str+GetDot(length - System.Text.Encoding.Default.GetBytes(str).Length);
						break;							
					}
				}
			}

			return str;
		}

		/// <summary>
		/// Repeats ch len times. A zero or negative len gives an empty string, as do GetDot and
		/// GetSpace.
		/// </summary>
		public static string GetChar(char ch,int len)
		{
			string str="";
			for(int i=0;i<len;i++)
			{
				str=str+ch;				
			}
			return str;
		}
		
		// 返回dot符号
		public static string GetDot(int len)
		{
			string str="";
			for(int i=0;i<len;i++)
			{
				str=str+ ".";				
			}
			return str;
		}

		// 返回空格字符
		public static string GetSpace(int len)
		{
			string str="";
			for(int i=0;i<len;i++)
			{
				str=str+ " ";				
			}
			return str;
		}
	}
}
