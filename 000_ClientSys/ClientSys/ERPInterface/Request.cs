/*
 * Plain request shapes for the ERP service. Each Req*Model pairs the shared head from RequestModel
 * with its own body field, and each Req*Data class carries only string fields. With no attributes,
 * Json.NET writes public fields under their own names, so each field's name is its JSON key.
 */
namespace ERPInterface.Model.Request
{
    /// <summary>The head every ERP request carries: the operation (datatype) and its kind (opetype).</summary>
    public class RequestHead
    {
        public string datatype;
        public string opetype;
    }

    /// <summary>A request: its head and, in each subclass, its body.</summary>
    public class RequestModel
    {
        /// <summary>
        /// Every Req*Model inherits this, so each serialized request has a head object beside its
        /// body. If it is left null, Json.NET writes it as null by default.
        /// </summary>
        public RequestHead head;
    }

    public class ReqErpAuthData
    {
        public string phone;
        public string password;
    }

    public class ReqErpAuthModel : RequestModel
    {
        public ReqErpAuthData body;
    }

    public class ReqErpBandingData
    {
        public string companyid;
        public string companyname;
        public string shopid;
        public string erpkey;
    }

    public class ReqErpBandingModel : RequestModel
    {
        public ReqErpBandingData body;
    }

    public class ReqModifyOrderStatusData
    {
        public string orderid;
        public string state;
        public string expresscompany;
        public string expressnumber;
        public string refusereason;
        public string expressflag;
    }

    public class ReqModifyOrderStatusModel : RequestModel
    {
        public ReqModifyOrderStatusData body;
    }

    public class ReqSendWXMsgData
    {
        /// <summary>
        /// Unlike the other data classes, these keys are camel-cased (memberId, companyId), and
        /// Json.NET keeps that casing in the JSON.
        /// </summary>
        public string memberId;
        public string companyId;
        public string cardNum;
        public string url;
        public string typeCode;
        public string keyword1;
        public string keyword2;
        public string keyword3;
        public string keyword4;
        public string keyword5;
    }

    public class ReqSendWXMsgModel : RequestModel
    {
        public ReqSendWXMsgData body;
    }

    public class ReqValueCardPayCodeData
    {
        public string bybar;
    }

    public class ReqValueCardPayCodeModel : RequestModel
    {
        public ReqValueCardPayCodeData body;
    }

    public class ReqValueCardPayResultData
    {
        public string bybar;
        public string cardid;
        /// <summary>
        /// This is a string, not a bool, so the JSON carries it as a quoted value.
        /// </summary>
        public string issucceed;
        public string note;
    }

    public class ReqValueCardPayResultModel : RequestModel
    {
        public ReqValueCardPayResultData body;
    }
}
