/*
 * Loads a named table into the shared User.BusDataSet through a remoting data-access call, merging
 * the result in. When isclear is false and the cached table already has rows, nothing is fetched.
 * Any error shows a warning box and returns false.
 */
using System;
using System.Windows.Forms;
using RemotingUtility;
using ClientSys;
namespace ClientUtility
{
	public class BusinessManage
	{
		public BusinessManage()
		{
		}

		public static bool LoadBusiness(string tablename,string sql,bool isclear)
		{
			try
			{
				bool isexist = false;
				if (User.BusDataSet.Tables.Contains(tablename))
				{
					if(isclear)
					{
						User.BusDataSet.Tables[tablename].Clear();
					}
					else if(User.BusDataSet.Tables[tablename].Rows.Count > 0)
					{
						isexist = true;
					}
				}
				if(!isexist)
				{
					IRDataAccess remoting = ClientSys.User.RemotingFactory.CreatePDataAccess();
					ClientSys.User.BusDataSet.Merge(remoting.DataSetLoad(User.HostName,tablename ,sql));
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"警告",MessageBoxButtons.OK ,MessageBoxIcon.Warning );
				return false;
			}
			return true ;
		}
	}
}
