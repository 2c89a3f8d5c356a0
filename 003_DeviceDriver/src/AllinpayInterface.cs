/*
 * Runs one Allinpay payment-terminal transaction through late-bound COM objects created from
 * ProgIDs. A request object is filled with card type, transaction code, amount and an optional
 * scanned authorization code. The MisPos object then processes it into a response object, and
 * named fields are read back into the out parameters. GetTransValus turns the transaction enum
 * into the code string the request carries. Every exception is logged and swallowed, so callers
 * must inspect the outputs rather than expect a throw.
 */
using ClientSys;
using System;

namespace DeviceDriver
{
    /// <summary>
    /// 通联支付接口
    /// </summary>
    public class AllinpayInterface
    {
        public static void CallInterface(decimal Amount, AllinpayTransType TransName, string barCode, out string RejCode, out string RejCodeExplain, out string PosTraceNumber, out string TransId, out string TerminalNumber, out string BatchNumber, out string HostSerialNumber)
        {
            // An enum value not covered by the switch yields an empty string, which is still sent
            // as TransType.
            string szTransValue = GetTransValus(TransName);
            // Every output starts as null. A failure before the response is read leaves them all
            // null, and a failure partway through the GetValue calls leaves the earlier ones set
            // and the rest null.
            RejCode = null;
            RejCodeExplain = null;
            PosTraceNumber = null;
            TransId = null;
            TerminalNumber = null;
            BatchNumber = null;
            HostSerialNumber = null;
            Type tRequestData = null;
            Type tResponseData = null;
            Type tMisPos = null;

            object objReq = null;
            object objRes = null;
            object objPos = null;

            try
            {
                // GetTypeFromProgID returns null for an unregistered ProgID, so
                // Activator.CreateInstance throws and control goes to the catch block with all
                // outputs still null.
                tRequestData = Type.GetTypeFromProgID("ALLINPAY.RequestData");
                tResponseData = Type.GetTypeFromProgID("ALLINPAY.ResponseData");
                tMisPos = Type.GetTypeFromProgID("ALLINPAY.MisPos");
                
                objReq = Activator.CreateInstance(tRequestData);
                objRes = Activator.CreateInstance(tResponseData);
                objPos = Activator.CreateInstance(tMisPos);
                Log.WriteLog("通联支付接口", "PutValue");
                //传递参数
                tMisPos.InvokeMember("PutValue",  System.Reflection.BindingFlags.InvokeMethod, null, objReq, new object[] { "CardType", "01" });
                tMisPos.InvokeMember("PutValue",  System.Reflection.BindingFlags.InvokeMethod, null, objReq, new object[] { "TransType", szTransValue });
                tMisPos.InvokeMember("PutValue",  System.Reflection.BindingFlags.InvokeMethod, null, objReq, new object[] { "Amount", Amount });
                // Carriage returns are stripped from the code. A null barCode throws here and is
                // caught like any other failure.
                barCode = barCode.Replace("\r", "");
                // An empty code means no scanned authorization, so Authcode is left out of the
                // request.
                if (barCode != "")
                {
                    Log.WriteLog("通联支付接口", "PutValue Authcode");
                    tMisPos.InvokeMember("PutValue", System.Reflection.BindingFlags.InvokeMethod, null, objReq, new object[] { "Authcode", barCode });
                }


                //传输数据
                Log.WriteLog("通联支付接口", "TransProcess");
                // The request and response objects are passed together, and the response fields
                // are read only after this call returns.
                tMisPos.InvokeMember("TransProcess", System.Reflection.BindingFlags.InvokeMethod, null, objPos, new object[] { objReq, objRes });
                Console.WriteLine("request");
                Console.WriteLine("response");
                //获取返回码RejCode
                Log.WriteLog("通联支付接口", "GetValue");
                // If any GetValue returns null, ToString throws and the reads stop at that field.
                RejCode = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "RejCode"}).ToString();
                RejCodeExplain = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "RejCodeExplain" }).ToString();
                PosTraceNumber = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "PosTraceNumber" }).ToString();
                TransId = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "TransId" }).ToString();
                TerminalNumber = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "TerminalNumber" }).ToString();
                BatchNumber = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "BatchNumber"}).ToString();
                HostSerialNumber = tResponseData.InvokeMember("GetValue", System.Reflection.BindingFlags.InvokeMethod, null, objRes, new object[] { "HostSerialNumber"}).ToString();
                
                Log.WriteLog("通联支付接口", string.Format("RejCode:{0}, RejCodeExplain:{1}, TransId:{2}, PosTraceNumber:{3}", RejCode, RejCodeExplain,TransId,PosTraceNumber));
            }
            catch (Exception eError)
            {
                Log.WriteLog("通联支付接口", "调用接口异常，错误:" + eError.Message);
                Console.WriteLine(eError.Message);
            }
            finally
            {
                //释放
                objReq = null;
                // Only the local references are dropped here; no explicit COM release is made.
                objRes = null;
                objPos = null;
                tRequestData = null;
                tResponseData = null;
                tMisPos = null;
            }
        }

        public static string GetTransValus(AllinpayTransType TransName)
        {
            // Maps each transaction kind to the code string written into the request's TransType
            // field.
            switch (TransName)
            {
                case AllinpayTransType.签到:
                    return "01";
                case AllinpayTransType.银联支付:
                    return "02";
                case AllinpayTransType.银联支付撤销:
                    return "03";
                case AllinpayTransType.银联支付退货:
                    return "04";
                case AllinpayTransType.微信支付:
                    return "38";
                case AllinpayTransType.微信支付撤销:
                    return "39";
                case AllinpayTransType.微信支付退货:
                    return "40";
                case AllinpayTransType.支付宝支付:
                    return "43";
                case AllinpayTransType.支付宝支付撤销:
                    return "44";
                case AllinpayTransType.支付宝支付退货:
                    return "45";
                case AllinpayTransType.批结上送:
                    return "14";
                default:
                    return "";
            }
        }
    }
}
