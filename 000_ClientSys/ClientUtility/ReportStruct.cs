namespace ClientUtility
{
    /// <summary>A sheet and the report layout it prints with (ReportDef.xml).</summary>
    public class ReportStruct
    {
        public string SheetName;
        public string RptName;

        public ReportStruct(string sheetName, string rptName)
        {
            SheetName = sheetName;
            RptName = rptName;
        }
    }
}
