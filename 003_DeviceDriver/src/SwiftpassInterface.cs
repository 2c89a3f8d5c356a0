/*
 * Takes a barcode payment through the swiftpass utilities. Pay builds a signed
 * unified.trade.micropay request from the amount, order number and barcode, posts it as XML and
 * checks the reply's signature. If the reply shows the payment is not yet complete and need_query
 * is Y, Pay polls the order with SelectPayStatus at fixed points within 30 seconds and, if the
 * order is still unpaid by then, reverses it with ReserveOrder. The three helpers share
 * reqHandler, resHandler, pay and cfg. Pay must therefore run first, because it creates reqHandler
 * and loads cfg. The last reply parsed into resHandler feeds Pay's final success check.
 */
using System;
using System.Collections.Generic;
using swiftpass.utils;
using System.Collections;

using System.Text.RegularExpressions;

namespace DeviceDriver
{
    public class SwiftpassInterface
    {
        /// <summary>
        /// Holds the most recent reply, whether from the pay call, a query or a reversal; Pay's
        /// final check reads whichever reply came last.
        /// </summary>
        ClientResponseHandler resHandler = new ClientResponseHandler();
        /// <summary>
        /// One HTTP client reused for every request; each call first gets its url and XML data
        /// through setReqContent.
        /// </summary>
        PayHttpClient pay = new PayHttpClient();
        /// <summary>
        /// Stays null until Pay creates it. SelectPayStatus and ReserveOrder reuse the same
        /// instance, so they must only run from within Pay.
        /// </summary>
        RequestHandler reqHandler = null;
        /**
         * 商户配置存放参数
         */
        Dictionary<String, String> cfg = new Dictionary<String, String>(1);
        /**
         * 付款
         * @param	amount				金额
         * @param	orderno				订单编号
         * @param	barCode				付款条码
         * @param	time				付款时间
         * @param	error				返回异常信息
         * @return	true：成功；false：失败
         */
        public bool Pay(decimal amount, string orderno, String barCode, DateTime time, out String error)
        {
            error = "";
            // Only a zero amount is rejected here; any other value, including a negative one, goes
            // on to the request.
            if (amount == 0)
            {
                error = "金额不能为0！";
                return false;
            }
            // Left-pads short order numbers with zeros to five characters; for example, "123"
            // becomes "00" + "123" = "00123", and an empty string becomes "00000".
            if (orderno.Length < 5)
            {
                string strAdd = "00000";
                orderno = strAdd.Substring(0, 5 - orderno.Length) + orderno;
            }
            // Strips the carriage return and line feed that a scanner may append to the code.
            barCode = barCode.Trim('\r', '\n');

            // Converts the amount to whole cents. Convert.ToInt32 rounds half to even, so 12.34
            // becomes 1234 and 12.345 (1234.5) becomes 1234. Values beyond the int range throw
            // OverflowException.
            int total_fee = Convert.ToInt32(amount * 100);

            reqHandler = new RequestHandler(null);
            // Replaces the field's initial dictionary with the loaded merchant configuration;
            // req_url, key, mch_id, version and notify_url are read from it.
            cfg = Utils.loadCfg();
            reqHandler.setGateUrl(cfg["req_url"]);
            reqHandler.setKey(cfg["key"]);
            reqHandler.setParameter("auth_code", barCode);//授权码
            reqHandler.setParameter("out_trade_no", orderno);//商家订单号
            reqHandler.setParameter("body", "测试购买商品");//商品描述
            reqHandler.setParameter("attach", "附加信息");//附加信息
            reqHandler.setParameter("total_fee", total_fee.ToString());//总金额
            reqHandler.setParameter("mch_create_ip", "127.0.0.1");//终端IP
            reqHandler.setParameter("time_start", time.ToString("yyyyMMddHHmmss"));//订单生成时间
            // The order expires six minutes after the time the caller passes in.
            reqHandler.setParameter("time_expire", time.AddMinutes(6).ToString("yyyyMMddHHmmss"));//订单失效时间
            reqHandler.setParameter("service", "unified.trade.micropay");   //接口类型
            reqHandler.setParameter("mch_id", cfg["mch_id"]);               //必填项，商户号，由平台分配
            reqHandler.setParameter("version", cfg["version"]);     
            reqHandler.setParameter("notify_url", cfg["notify_url"]);       //通知地址，必填项，接收平台通知的URL，需给绝对路径，255字符内格式如:http://wap.tenpay.com/tenpay.asp

            //随机数
            String nonce_str = Utils.random();
            reqHandler.setParameter("nonce_str", nonce_str);                      
            // The signature is computed over the parameters set so far, so any parameter changed
            // afterwards requires calling createSign again, which is why the query and reversal
            // helpers call it after their own setParameter calls.
            reqHandler.createSign();//创建签名

            String data = Utils.toXml(reqHandler.getAllParameters());
            Dictionary<String, String> dic = new Dictionary<string, string>();
            // pay.setReqContent reads the gateway address under the key "url" and the XML body
            // under "data".
            dic.Add("url", reqHandler.getGateUrl());
            dic.Add("data", data);
            pay.setReqContent(dic);
            Console.WriteLine("barCode:" + barCode);
            Console.WriteLine("time_start:" + time.ToString("yyyyMMddHHmmss"));
            Console.WriteLine("time_expire:" + time.AddMinutes(6).ToString("yyyyMMddHHmmss"));
            Console.WriteLine("nonce_str:" + nonce_str);
            Console.WriteLine("data:" + data);

            // A failed HTTP call skips all reply handling and reports the response code and error
            // info from pay.
            if (pay.call())
            {
                resHandler.setContent(pay.getResContent());
                // The merchant key is handed to resHandler before isTenpaySign checks the reply's
                // signature.
                resHandler.setKey(cfg["key"]);
                Hashtable resh = resHandler.getAllParameters();

                if (resHandler.isTenpaySign())
                {
                    /////////////////////// 查询间隔,限制查询时间为30秒 ///////////////
                    DateTime date = DateTime.Now;
                    // The polling schedule is measured from the moment the reply is checked, not
                    // from the time passed in.
                    DateTime after5s = date.AddSeconds(5);
                    DateTime after10s = date.AddSeconds(10);
                    DateTime after15s = date.AddSeconds(15);
                    DateTime after20s = date.AddSeconds(20);
                    DateTime after25s = date.AddSeconds(25);
                    DateTime after30s = date.AddSeconds(30);
                    // endtag bounds the polling loop. Each pass adds 1, so the loop keeps
                    // spinning; the order is queried during the 5th, 10th, … 25th second, and once
                    // 30 seconds have passed. Subtracting 2 (after a SUCCESS query or a reversal)
                    // drops it below p and ends the loop. E.g. with p=3 and endtag=4, subtracting 2
                    // gives 2, the ++ makes 3, and p becomes 4, so the loop exits.
                    int endtag = 1;
                    // This branch handles a reply whose status is non-zero but which asks to be
                    // queried.
                    if (int.Parse(resh["status"].ToString()) != 0)
                    {
                        if (resh["need_query"].ToString() == "Y")
                        {
                            // 以下用来判断支付状态，在用户开始扫码30秒后还没支付成功，则会撤销交易
                            for (int p = 0; p < endtag; p++)
                            {
                                // The times are compared as strings at one-second resolution, and
                                // the loop does not wait between passes, so every pass that falls
                                // within that second sends another query.
                                if (after5s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag=SelectPayStatus(endtag, orderno);
                                }
                                else if (after10s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after15s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after20s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after25s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after30s <= DateTime.Now)
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                    // At this point endtag equals p+1 unless the query just
                                    // reported SUCCESS. For example, at p=40 an unpaid order
                                    // leaves endtag at 41 > 40, so the order is reversed and
                                    // endtag drops to 39; the ++ makes 40, p becomes 41, and the
                                    // loop exits. After a SUCCESS, endtag is already 39, so no
                                    // reversal is sent.
                                    if (endtag > p)
                                    {
                                        ReserveOrder(orderno);
                                        endtag -= 2;
                                    }
                                }
                                else
                                {
                                }
                                endtag++;
                            }
                        }
                    }
                    // This branch handles a reply with status 0 but a non-zero result_code.
                    // Because the two conditions exclude each other, at most one of the two
                    // polling loops runs.
                    if (int.Parse(resh["status"].ToString()) == 0 && int.Parse(resh["result_code"].ToString()) != 0)
                    {
                        if (resh["need_query"].ToString() == "Y")
                        {
                            // 以下用来判断支付状态，在用户开始扫码30秒后还没支付成功，则会撤销交易
                            for (int p = 0; p < endtag; p++)
                            {
                                if (after5s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after10s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after15s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after20s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after25s.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss"))
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                }
                                else if (after30s <= DateTime.Now)
                                {
                                    endtag = SelectPayStatus(endtag, orderno);
                                    if (endtag > p)
                                    {
                                        ReserveOrder(orderno);
                                        endtag -= 2;
                                    }
                                }
                                else
                                {
                                }
                                endtag++;
                            }
                        }
                    }
                    // Paid when the initial reply says so, or when a follow-up query reported
                    // SUCCESS (resHandler then holds that query's reply).
                    if (int.Parse(resh["status"].ToString()) == 0 && int.Parse(resh["result_code"].ToString()) == 0
                        || "SUCCESS".Equals(resHandler.getAllParameters()["trade_state"]))
                    {
                        return true;
                    }
                }
                else
                {
                    // The signature check failed, and the reply's own status and message become
                    // the error text.
                    error = "错误代码：" + resh["status"] +",错误信息：" + resh["message"];
                }
            }
            else
            {
                error = "错误代码：" + pay.getResponseCode() + ",错误信息：" + pay.getErrInfo();
            }
            // Reached after a reversal, a failed signature check or a failed call, and also when
            // polling ends without a query reporting SUCCESS.
            return false;
        }

        private string IP = "";
        private string GetIP()
        {
            if (IP == "")
            {
                string ip = System.Web.HttpContext.Current.Request.UserHostAddress;
                if (string.IsNullOrEmpty(ip))
                {
                    ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

                }

                if (string.IsNullOrEmpty(ip))
                {
                    ip = System.Web.HttpContext.Current.Request.UserHostAddress;
                }
                if (!string.IsNullOrEmpty(ip))
                {
                    if (Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
                        IP = ip;
                }
                else
                {
                    IP = "127.0.0.1";
                }
            }
            return IP;

        }

        /**
         * 查询订单
         * @param	endtag				当前调用计数
         * @param	orderno				订单编号
         * @return	int					返回该方法继续调用的次数
         */
        private int SelectPayStatus(int endtag, string orderno)
        {
            // Only these parameters are set here, on the same handler Pay filled, before it is
            // re-signed.
            reqHandler.setParameter("out_trade_no", orderno);//商家订单号
            reqHandler.setParameter("service", "unified.trade.query");      //接口类型：unified.trade.query
            reqHandler.setParameter("mch_id", cfg["mch_id"]);                 //必填项，商户号，由平台分配
            reqHandler.setParameter("version", cfg["version"]);  
            reqHandler.setParameter("nonce_str", Utils.random());                      //随机数
            reqHandler.createSign();                                        //创建签名

            String data = Utils.toXml(reqHandler.getAllParameters());
            Dictionary<String, String> dic = new Dictionary<string, string>();
            dic.Add("url", reqHandler.getGateUrl());
            dic.Add("data", data);
            pay.setReqContent(dic);

            // A failed call leaves the order unpaid as far as is known, so polling goes on.
            if (!pay.call()) return endtag;

            // The query reply replaces resHandler's content, which is where Pay's final
            // trade_state check looks.
            resHandler.setContent(pay.getResContent());

            resHandler.setKey(cfg["key"]);

            Hashtable resh = resHandler.getAllParameters();

            // The order counts as paid only when status and result_code are both 0 and trade_state
            // is SUCCESS; any other reply leaves endtag as it was, so polling goes on.
            if (int.Parse(resh["status"].ToString()) == 0 && int.Parse(resh["result_code"].ToString()) == 0)
            {
                if (resh["trade_state"].ToString() == "SUCCESS")
                {
                    // Subtracting 2 pulls endtag below the loop counter, so Pay's polling loop
                    // ends on its next check.
                    endtag -= 2;
                }
                else
                {
                }
            }
            else
            {
            }
            return endtag;
        }

        /**
         * 撤销订单
         * @param	orderno			订单编号
         */
        private void ReserveOrder(string orderno) 
        {
            // Reuses the handler and client like SelectPayStatus, but switches the service to the
            // micropay reversal.
            reqHandler.setParameter("out_trade_no", orderno);    //商家订单号
            reqHandler.setParameter("service", "unified.micropay.reverse");     //接口类型：unified.micropay.reverse
            reqHandler.setParameter("mch_id", cfg["mch_id"]);     //必填项，商户号，由平台分配
            reqHandler.setParameter("version", cfg["version"]);
            reqHandler.setParameter("nonce_str", Utils.random());              //随机数
            reqHandler.createSign();                        //创建签名

            String data = Utils.toXml(reqHandler.getAllParameters());
            Dictionary<String, String> dic = new Dictionary<string, string>();
            dic.Add("url", reqHandler.getGateUrl());
            dic.Add("data", data);
            pay.setReqContent(dic);

            // The call's outcome is not checked, and its reply still replaces resHandler's
            // content, so Pay's final check then reads the reversal reply.
            pay.call();

            resHandler.setContent(pay.getResContent());

            resHandler.setKey(cfg["key"]);

            Hashtable resh = resHandler.getAllParameters();

            if (int.Parse(resh["status"].ToString()) == 0 && int.Parse(resh["result_code"].ToString()) == 0)
            {
            }
            else
            {
            }
        }
    }
}
