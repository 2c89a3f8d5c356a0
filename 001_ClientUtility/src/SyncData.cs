/*
 * Holds one shared DataSet in a static field, null until assigned.
 */
using System.Data;

namespace ClientUtility
{
	public class SyncData
	{
        public static DataSet DataSet = null;


		public SyncData()
		{
		}
	}
}
