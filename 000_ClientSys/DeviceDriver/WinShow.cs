namespace DeviceDriver.CommModule
{
    /// <summary>
    /// What the handheld terminal's link shows and works on: the store whose stock a scanned sheet
    /// reads (CProcessSheet, where the sheet names a store field). Set by whoever starts the link.
    /// </summary>
    public static class WinShow
    {
        public static string StoID = "";
    }
}
