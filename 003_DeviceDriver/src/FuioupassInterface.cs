/*
 * Takes a payment from a scanned customer barcode through an HTTP payment gateway and reports
 * whether it went through. Pay loads the gateway configuration, posts a pay request and reads the
 * JSON answer. If the answer says the payment is pending, Pay polls the order with SelectPayStatus
 * for up to 30 seconds and sends a reversal through ReserveOrder if the order is still pending at
 * the end. The three requests share the fields reqHandler, cfg and pay, so the helpers work only
 * after Pay has set them.
 */
using System;
using swiftpass.utils;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceDriver
{
    public class FuioupassInterface
    {
        /// <summary>
        /// error receives the raw gateway response or a message, and errorshow receives text meant
        /// for display; both are assigned on every return path.
        /// </summary>
        public bool Pay(string PosName, int amount, string orderno, string barCode, string Operator, out string error, out string errorshow)
        {
            error = "";
            if (amount == 0)
            {
                error = "金额不能为0！";
                errorshow = "金额不能为0,或者最小金额小于分！";
                return false;
            }
            // A scanner may end the code with CR or LF, so only those characters are removed from
            // both ends.
            barCode = barCode.Trim(new char[] { '\r', '\n' });

            int total_fee = Convert.ToInt32(amount * 100);
            //创建请求对象
            reqHandler = new RequestHandler(null);
            // 初始化数据
            cfg = Utils.loadCfg();
            // The orderno argument is replaced by a newly generated number, and that number is
            // used for the pay request and for every later query and reversal.
            orderno = Utils.OrderNo();

            reqHandler.setGateUrl(cfg["fuioureq_url"].ToString());
            // Fields shared by all three requests go into reqHandler and order fields go into
            // reqHandler1; Utils.ToJosn joins both under the given data name.
            reqHandler.setParameter("type", "4");
            reqHandler.setParameter("orderNo", orderno.ToString());
            reqHandler.setParameter("merchantNo", cfg["merchantNo"].ToString());
            reqHandler.setParameter("storeNo", cfg["storeNo"].ToString());
            reqHandler.setParameter("authCode", barCode);
            reqHandler.setParameter("agentNo", "0");
            reqHandler.setParameter("operator", Operator.ToString());//操作员
            reqHandler1 = new RequestHandler(null);
            reqHandler1.setParameter("orderNo", orderno.ToString());
            reqHandler1.setParameter("goods_des", PosName.ToString());
            reqHandler1.setParameter("order_amt", amount.ToString());
            reqHandler1.setParameter("auth_code", barCode);

            string reqContent = Utils.ToJosn(reqHandler.getAllParameters(), reqHandler1.getAllParameters(), "fuiouPayData");
            Dictionary<string, string> reqP = new Dictionary<string, string>();
            // Endpoints are the configured base URL with pay, info or reverse appended.
            reqP.Add("url", reqHandler.getGateUrl() + "pay");
            reqP.Add("data", reqContent);
            pay.setReqContent(reqP);


            if (pay.fuioucall())
            {
                // Only a completed call with HTTP 200 is parsed; otherwise the response text goes
                // to error and errorshow stays empty.
                if (pay.getResponseCode() == 200)
                {
                    // The payment is polled at 5, 10, 15, 20, 25 and 30 seconds after it was sent.
                    // The loop keeps running as long as endtag stays above i, and each pass adds
                    // one to endtag; a query that finds the order no longer pending ends it.
                    DateTime dt = DateTime.Now;
                    DateTime dt5 = dt.AddSeconds(5);
                    DateTime dt10 = dt.AddSeconds(10);
                    DateTime dt15 = dt.AddSeconds(15);
                    DateTime dt20 = dt.AddSeconds(20);
                    DateTime dt25 = dt.AddSeconds(25);
                    DateTime dt30 = dt.AddSeconds(30);
                    int endtag = 1;
                    queryResult = "";
                  
                    error = pay.getResContent();
                    JObject PosResult = (JObject)JsonConvert.DeserializeObject(pay.getResContent());

                    // A code of "0" means the gateway took the request, and result_code then tells
                    // SUCCESS, a pending QUERY, or failure.
                    if (PosResult["code"].ToString() == "0")
                    {
                        if (PosResult["data"]["result_code"].ToString() == "QUERY")
                        {
                            // For example, endtag starts at 1 and each pass raises it, so at pass
                            // i it is i+1 before the checks and the loop goes on. When a query
                            // finds the order settled, SelectPayStatus returns i-1, the increment
                            // makes it i, and the loop stops after that pass; past 30 seconds,
                            // endtag is set to 0, which also stops it.
                            for (int i = 0; i < endtag; i++)
                            {
                                // The times are compared as text down to the second.
                                if (dt5.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                else if (dt10.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                else if (dt15.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                else if (dt20.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                else if (dt25.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                else if (dt30.ToString("yyyyMMddhhmmss") == DateTime.Now.ToString("yyyyMMddhhmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno, barCode);
                                    // A pending order makes SelectPayStatus return endtag
                                    // unchanged (i+1), so the order is reversed and the loop ends
                                    // with queryResult still QUERY, which makes Pay return false.
                                    if (endtag > i)
                                    {
                                        ReserveOrder(orderno, barCode);
                                        endtag = endtag - 2;
                                    }
                                }
                                else if (dt30 < DateTime.Now)
                                    endtag = 0;
                                endtag++;
                            }
                            // Once polling ends, the payment is accepted if the last query found
                            // it paid; otherwise it is reported as failed with the gateway's
                            // description.
                            if (queryResult == "SUCCESS")
                            {
                                errorshow = "";
                                return true;
                            }
                            // The failure text comes from the first pay response, not from the
                            // last query.
                            errorshow = PosResult["data"]["err_code_des"].ToString();
                            return false;
                        }
                        else
                        {
                            if (PosResult["data"]["result_code"].ToString() == "SUCCESS")
                            {
                                errorshow = "";
                                return true;
                            }
                            else
                            {
                                errorshow = PosResult["data"]["err_code_des"].ToString();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        error = pay.getResContent();
                        // A non-zero code is shown with the gateway's msg text.
                        errorshow = PosResult["msg"].ToString();
                        return false;
                    }
                }
                else
                {
                    error = pay.getResContent();
                    errorshow = "";
                    return false;
                }
            }
            else
            {
                error = pay.getResContent();
                errorshow = "";
                return false;
            }
        }

        /// <summary>
        /// 查询支付状态
        /// </summary>
        /// <param name="orderno"></param>
        /// <param name="barCode"></param>
        /// <returns></returns>
        private int SelectPayStatus(int endtag, string orderno, string barCode)
        {
            // reqHandler is the one built in Pay and still carries its gate URL, so Pay must have
            // run first.
            reqHandler.setParameter("type", "4");
            reqHandler.setParameter("merchantNo", cfg["merchantNo"].ToString());
            reqHandler.setParameter("storeNo", cfg["storeNo"].ToString());
            reqHandler.setParameter("authCode", barCode);
            reqHandler1 = new RequestHandler(null);
            reqHandler1.setParameter("orderNo", orderno.ToString());
            string reqContent2 = Utils.ToJosn(reqHandler.getAllParameters(), reqHandler1.getAllParameters(), "fuiouQueryData");
            Dictionary<string, string> reqC = new Dictionary<string, string>();
            reqC.Add("url", reqHandler.getGateUrl() + "info");
            reqC.Add("data", reqContent2);
            pay.setReqContent(reqC);
            // A failed query leaves the order pending, so polling goes on.
            if (!pay.fuioucall()) return endtag;
            JObject PosResult2 = (JObject)JsonConvert.DeserializeObject(pay.getResContent());
            // Pay reads queryResult once polling ends.
            queryResult = PosResult2["data"]["result_code"].ToString();

            // Subtracting 2 from endtag ends the loop in Pay once the order is no longer
            // pending; while it is pending, endtag is returned unchanged.
            if (queryResult != "QUERY")
            {
                endtag = endtag - 2;
            }
            else
            {
                return endtag;
            }

            return endtag;
        }

        /// <summary>
        /// 冲正订单
        /// </summary>
        /// <param name="orderno"></param>
        /// <param name="barCode"></param>
        private void ReserveOrder(string orderno, string barCode)
        {
            // The reversal is built like the status query but is sent to the reverse endpoint. Its
            // answer does not change queryResult, so the outcome of Pay still rests on the last
            // status query.
            reqHandler.setParameter("type", "4");
            reqHandler.setParameter("merchantNo", cfg["merchantNo"].ToString());
            reqHandler.setParameter("storeNo", cfg["storeNo"].ToString());
            reqHandler.setParameter("authCode", barCode);
            reqHandler1 = new RequestHandler(null);
            reqHandler1.setParameter("orderNo", orderno.ToString());
            string reqContent2 = Utils.ToJosn(reqHandler.getAllParameters(), reqHandler1.getAllParameters(), "fuiouReverseData");
            Dictionary<string, string> reqC = new Dictionary<string, string>();
            reqC.Add("url", reqHandler.getGateUrl() + "reverse");
            reqC.Add("data", reqContent2);
            pay.setReqContent(reqC);
            pay.fuioucall();
            JObject PosResult2 = (JObject)JsonConvert.DeserializeObject(pay.getResContent());
        }

        ClientResponseHandler resHandler = new ClientResponseHandler();
        /// <summary>
        /// One HTTP client serves the pay, query and reversal requests; each use sets the request
        /// content, calls fuioucall, and then reads the response.
        /// </summary>
        PayHttpClient pay = new PayHttpClient();

        /// <summary>
        /// Pay sets both handlers, and SelectPayStatus and ReserveOrder reuse reqHandler and
        /// replace reqHandler1 on each call.
        /// </summary>
        RequestHandler reqHandler = null;
        RequestHandler reqHandler1 = null;
        /// <summary>
        /// Pay resets this to empty before polling; if it is still empty or QUERY after polling,
        /// the payment counts as failed.
        /// </summary>
        string queryResult = "";
        /// <summary>
        /// Utils.loadCfg fills this on each Pay call, and it must contain fuioureq_url, merchantNo
        /// and storeNo.
        /// </summary>
        Dictionary<string, string> cfg = new Dictionary<string, string>(1);

    }
}
