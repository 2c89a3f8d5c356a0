/// <summary>
/// Values the sheets share. The screens name it without a namespace, so it stands in the global one.
/// </summary>
public static class PublicDefineEnum
{
    /// <summary>A sheet's StatusID: Hold is a sheet still being made, the one that may be edited.</summary>
    public enum Status
    {
        Hold = 0
    }
}
