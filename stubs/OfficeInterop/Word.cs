// Stand-in for the Word interop assembly (Microsoft.Office.Interop.Word), which no registry
// serves: the two enums whose values ClientUtility.Utility reads for its default paper settings.
namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize
    {
        wdPaperA4 = 7
    }

    public enum WdOrientation
    {
        wdOrientPortrait = 0
    }
}
