namespace P050.M060
{
    /// <summary>
    /// 更新结束日期 of a posted shop marketing discount: the same entry as the promotion plans'
    /// (a date not before the business date, EndDate after OK).
    /// </summary>
    public class F003 : P050.M020.F004
    {
    }
}
