/*
 * Wraps calls to a remote ERP service at the address in Url. Each public method builds a request
 * model and sets its head's datatype to the operation name and its opetype to "01". It then fills
 * the body from the arguments and hands the model to RequestData. RequestData serializes it to
 * JSON, URL-encodes it, sends it to Url through JsonHelper.Get and deserializes the reply into the
 * type the caller names. All members are static and share only Url. GetCardByPayCode and
 * ReturnPaymentCode reduce the reply to one string, while the other methods return the reply model
 * itself.
 */
using ERPInterface.Model.Request;
using ERPInterface.Model.Response;
using System;
using System.Web;

namespace DeviceDriver
{
    public class OBROTIXInterface
    {
        /// <summary>
        /// Read once from the appSettings key OBROTIXInterfaceUrl when the class is first used.
        /// Later changes to the config file are not picked up.
        /// </summary>
        public static string Url = System.Configuration.ConfigurationManager.AppSettings["OBROTIXInterfaceUrl"];

        /// <summary>
        /// Sends phone and password under datatype erpAuth and returns the reply deserialized as
        /// ResErpAuthModel.
        /// </summary>
        public static ResErpAuthModel auth(string phone, string password)
        {
            ReqErpAuthModel dd = new ReqErpAuthModel();
            dd.head = new RequestHead();
            dd.head.datatype = "erpAuth";
            dd.head.opetype = "01";

            dd.body = new ReqErpAuthData();

            dd.body.phone = phone;
            dd.body.password = password;
            // RequestData returns an object built for the Type it is given, so the cast must name
            // that same type or it throws InvalidCastException.
            return (ResErpAuthModel)RequestData(dd, typeof(ResErpAuthModel));
        }

        public static ResponseModel binding(string locid,string locname, string shopid, string key)
        {
            // Maps locid to companyid, locname to companyname and key to erpkey in the erpBundling
            // request body.
            ReqErpBandingModel dd = new ReqErpBandingModel();
            dd.head = new RequestHead();
            dd.head.datatype = "erpBundling";
            dd.head.opetype = "01";

            dd.body = new ReqErpBandingData();

            dd.body.companyid = locid;
            dd.body.companyname = locname;
            dd.body.shopid = shopid;
            dd.body.erpkey = key;
            return (ResponseModel)RequestData(dd, typeof(ResponseModel));
        }

        //企业得修改状态
        public static ResponseModel alterstatus(string orderid, string state,string expresscompany, string expressnumber, string refusereason, string expressflag)
        {
            // Passes the order id, new state and the express and refusal fields through unchanged
            // under datatype alterOrderStatus.
            ReqModifyOrderStatusModel dd = new ReqModifyOrderStatusModel();
            dd.head = new RequestHead();
            dd.head.datatype = "alterOrderStatus";
            dd.head.opetype = "01";

            dd.body = new ReqModifyOrderStatusData();

            dd.body.orderid = orderid;
            dd.body.state = state;
            dd.body.expresscompany = expresscompany;
            dd.body.expressnumber = expressnumber;
            dd.body.refusereason = refusereason;
            dd.body.expressflag = expressflag;

            return (ResponseModel)RequestData(dd, typeof(ResponseModel));
        }

        public static ResponseModel SendWXMsg(string memberId, string companyId, string url, string typeCode, string keyword1, string keyword2, string keyword3, string keyword4, string keyword5, string remark,string cardNum)
        {
            // Copies the member, company, card number, url, type code and the five keyword values
            // into an erpWxMsg request.
            ReqSendWXMsgModel dd = new ReqSendWXMsgModel();
            dd.head = new RequestHead();
            dd.head.datatype = "erpWxMsg";
            dd.head.opetype = "01";

            dd.body = new ReqSendWXMsgData();

            dd.body.memberId = memberId;
            dd.body.companyId = companyId;
            dd.body.cardNum = cardNum;
            dd.body.url = url;
            dd.body.typeCode = typeCode;
            dd.body.keyword1 = keyword1;
            dd.body.keyword2 = keyword2;
            dd.body.keyword3 = keyword3;
            dd.body.keyword4 = keyword4;
            dd.body.keyword5 = keyword5;

            return (ResponseModel)RequestData(dd, typeof(ResponseModel));
        }

        /// <summary>
        /// 通过付款码获取储值卡信息
        /// </summary>
        /// <param name="paycode"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetCardByPayCode(string paycode,out string msg)
        {
            // msg stays empty when a card is found, so callers can tell success by an empty msg
            // and a non-empty card number.
            msg = "";
            ReqValueCardPayCodeModel dd = new ReqValueCardPayCodeModel();
            dd.head = new RequestHead();
            dd.head.datatype = "getcardbybar";
            dd.head.opetype = "01";

            dd.body = new ReqValueCardPayCodeData();

            dd.body.bybar = paycode;
            ResValueCardPayCodeModel _res = (ResValueCardPayCodeModel)RequestData(dd, typeof(ResValueCardPayCodeModel));
            // Any respcode other than S0000, or a reply with no card entries, counts as a failure:
            // respdesc goes to msg and an empty string is returned. Otherwise only the first
            // card's cardno is used.
            if (_res.body.respcode != "S0000" || _res.body.data.Length == 0)
            {
                msg = _res.body.respdesc;
                return "";;
            }
            return _res.body.data[0].cardno;
        }

        /// <summary>
        /// 扣款
        /// </summary>
        /// <param name="payCode">付款码</param>
        /// <param name="payAmount"></param>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public static string ReturnPaymentCode(string payCode,decimal payAmount,string cardId)
        {
            ReqValueCardPayResultModel dd = new ReqValueCardPayResultModel();
            dd.head = new RequestHead();
            dd.head.datatype = "getcardbybarlogs";
            dd.head.opetype = "01";

            dd.body = new ReqValueCardPayResultData();

            dd.body.bybar = payCode;
            dd.body.cardid = cardId;
            // issucceed is always sent as "1" with a fixed note, so every call reports the payment
            // as succeeded.
            dd.body.issucceed = "1";
            dd.body.note = "付款成功";
            ResponseModel _res = (ResponseModel)RequestData(dd, typeof(ResponseModel));
            // The raw respcode is returned, and the caller has to compare it against the success
            // code itself.
            return _res.body.respcode;
        }

        public static string HtmlEncode(string html)
        {
            // Applies URL encoding rather than HTML encoding, so for example a space becomes a
            // plus sign.
            return HttpUtility.UrlEncode(html);
        }

        /// <summary>
        /// Serializes the model to JSON, URL-encodes it, sends it to Url and deserializes the reply
        /// into type. Any exception along the way is passed on to the caller.
        /// </summary>
        protected static object RequestData(RequestModel model, Type type)
        {
            try
            {
                string str = ERPInterface.Model.JsonHelper.getJson(model);
                // The JSON is URL-encoded before JsonHelper.Get sends it to Url.
                str = HtmlEncode(str);
                string _res = ERPInterface.Model.JsonHelper.Get(Url, str);
                return ERPInterface.Model.JsonHelper.getData(_res, type);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }
    }
}
