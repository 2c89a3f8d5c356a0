using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace ClientSys
{
    /// <summary>
    /// The session of the logged-in user: filled at login, read by every part of the client.
    /// </summary>
    public static class User
    {
        /// <summary>The session key the server gave at login; sent with every server call.</summary>
        public static string HostName = Environment.MachineName;
        public static string UserID;
        public static string UserCode;
        public static string UserName;
        public static bool IsSys;
        public static string LocationID;
        public static string LocationCode;
        public static string OrganizationID;
        public static DateTime DDate = DateTime.Today;
        public static DateTime DDate7ago = DateTime.Today.AddDays(-7);
        public static string Date = DateTime.Today.ToString("yyyy-MM-dd");
        public static string Date7ago = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd");
        public static int PageSize = 100;
        public static int InitPageSize = 100;
        public static float PosFontSize = 9F;
        public static string FamilyName = "宋体";
        public static Form ParentForm;
        /// <summary>Open screens, keyed by the form's full type name.</summary>
        public static SortedList Sheets = new SortedList();
        public static DataSet SheetDataSet = new DataSet();
        public static DataSet MenuDataSet = new DataSet();
        public static DataSet DSReportTemplate = new DataSet();
        public static DataSet DsCustomReport = new DataSet();
        public static DataSet BusDataSet = new DataSet();
        public static Hashtable ReportList = new Hashtable();
        public static Hashtable XmlAssembly = new Hashtable();
        public static string XML3PLFile;
        public static PosUser PosLoginUser;
        public static RemotingFactory RemotingFactory = new RemotingFactory();
    }

    /// <summary>
    /// The POS shift the cashier logged in to: the POS, its team, store and receipt settings.
    /// </summary>
    public class PosUser
    {
        public string PosID;
        public string PosCode;
        public string PosName;
        public string PosWorkID;
        public string StoID;
        public string TeamID;
        public string TeamName;
        public string WeatherID;
        public DateTime NowDate;
        public string PosPrinter;
        public string PosBillHeader;
        public string PosBillBottom;
        public DataTable DtPosUser = new DataTable();
    }

    /// <summary>
    /// The version row of the account set, read at login.
    /// </summary>
    public static class Version
    {
        public static string DBVer = "";
        public static string DBVerName = "";
        public static string DBVerNo = "";
        public static string ReportConnString = "";
    }
}
