namespace ERPInterface.Model.Response
{
    /// <summary>The body of every ERP reply: respcode "S0000" for success, else respdesc says why.</summary>
    public class ResponseBody
    {
        public string respcode;
        public string respdesc;
    }

    public class ResponseModel
    {
        public ResponseBody body;
    }

    public class ResErpAuthModel : ResponseModel
    {
    }

    public class ResValueCardData
    {
        public string cardno;
    }

    public class ResValueCardPayCodeBody : ResponseBody
    {
        public ResValueCardData[] data;
    }

    public class ResValueCardPayCodeModel
    {
        public ResValueCardPayCodeBody body;
    }
}
