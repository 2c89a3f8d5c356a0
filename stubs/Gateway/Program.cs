// Stands in for the scanned-code payment gateways and the ERP member API that DeviceDriver
// calls (SwiftpassInterface, FuioupassInterface, OBROTIXInterface), on one HTTP address of this
// machine (Gateway.exe.config "Url"; the client's swiftpass.config and TOPMR.exe.config point
// there). Each answer is computed from the request:
//   POST pay/gateway  Swiftpass XML, MD5-signed with the merchant key of swiftpass.config:
//                     unified.trade.micropay, unified.trade.query, unified.micropay.reverse
//   POST fuiou/pay, fuiou/info, fuiou/reverse  Fuiou JSON: code, msg, data.result_code
//   GET  erp?data=JSON  the ERP member API, from the store database: getcardbybar (the card of a
//                     pay code in ERP_PayCode), getcardbybarlogs (the pay code's use),
//                     erpWxMsg (a message to the member, kept in ERP_WxMsg)
// A payment code is 18 digits. A payment above PasswordFreeFen waits for the payer's password
// (Swiftpass need_query=Y, Fuiou QUERY); the payer gives it PayerSeconds after the payment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using MySqlConnector;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    public static class Program
    {
        class Order
        {
            public long Fen;
            public string State;   // SUCCESS, USERPAYING, REVOKED
            public DateTime Created;
        }

        /// <summary>
        /// Orders live only in this process's memory, so a restart forgets them and a later query
        /// answers that the order does not exist; a real gateway keeps its orders.
        /// </summary>
        static readonly Dictionary<string, Order> Orders = new Dictionary<string, Order>();
        static Dictionary<string, string> merchant;
        static readonly string Db = ConfigurationManager.AppSettings["MySql"];
        static readonly long PasswordFreeFen = long.Parse(ConfigurationManager.AppSettings["PasswordFreeFen"] ?? "100000");
        static readonly double PayerSeconds = double.Parse(ConfigurationManager.AppSettings["PayerSeconds"] ?? "3");

        public static int Main(string[] args)
        {
            merchant = ReadMerchant(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "swiftpass.config"));
            string url = ConfigurationManager.AppSettings["Url"] ?? "http://127.0.0.1:8087/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Gateway: " + url + " (pay/gateway, fuiou/, erp)");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string reply;
                string type = "application/json";
                try
                {
                    string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body);
                    if (path.EndsWith("/pay/gateway")) { reply = Swiftpass(body); type = "text/xml"; }
                    else if (path.EndsWith("/fuiou/pay") || path.EndsWith("/fuiou/info") || path.EndsWith("/fuiou/reverse"))
                        reply = Fuiou(path.Substring(path.LastIndexOf('/') + 1), JObject.Parse(body));
                    else if (path.EndsWith("/erp")) reply = Erp(JObject.Parse(context.Request.QueryString["data"] ?? "{}"));
                    else { context.Response.StatusCode = 404; reply = "not found"; type = "text/plain"; }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                    reply = ex.Message;
                    type = "text/plain";
                }
                Console.WriteLine("  => " + reply);
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = type + "; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static Dictionary<string, string> ReadMerchant(string file)
        {
            var cfg = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement add in doc.DocumentElement.GetElementsByTagName("add"))
                cfg[add.GetAttribute("key")] = add.GetAttribute("value");
            return cfg;
        }

        /// <summary>
        /// Any 18 digits pass as a payment code in this stub, whereas a real gateway also checks
        /// the code against the payer's account and refuses codes it does not know.
        /// </summary>
        static bool IsPayCode(string code) { return code != null && Regex.IsMatch(code, "^[0-9]{18}$"); }

        /// <summary>The order's state now: a payment waiting for the password is paid once the payer has had PayerSeconds.</summary>
        static Order Find(string key)
        {
            Order order;
            if (!Orders.TryGetValue(key, out order)) return null;
            // A payment waiting for the password turns SUCCESS here once PayerSeconds have passed,
            // with no payer involved; a real gateway reports it paid only after the payer
            // confirms, and it can also end unpaid.
            if (order.State == "USERPAYING" && (DateTime.Now - order.Created).TotalSeconds >= PayerSeconds) order.State = "SUCCESS";
            return order;
        }

        /// <summary>A new order of that amount: paid at once, or waiting for the payer's password above the limit.</summary>
        static Order Pay(string key, long fen)
        {
            Order order = new Order { Fen = fen, Created = DateTime.Now, State = fen > PasswordFreeFen ? "USERPAYING" : "SUCCESS" };
            Orders[key] = order;
            return order;
        }

        // ---- Swiftpass: <xml> in, signed <xml> out ----

        static string Sign(IDictionary<string, string> p, string key)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var kv in p.Where(kv => kv.Key != "sign" && !string.IsNullOrEmpty(kv.Value)).OrderBy(kv => kv.Key, StringComparer.Ordinal))
                sb.Append(kv.Key).Append('=').Append(kv.Value).Append('&');
            sb.Append("key=").Append(key);
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())).Select(b => b.ToString("X2")));
        }

        static string ToXml(IDictionary<string, string> p)
        {
            StringBuilder sb = new StringBuilder("<xml>");
            foreach (var kv in p.OrderBy(kv => kv.Key, StringComparer.Ordinal))
                sb.Append('<').Append(kv.Key).Append("><![CDATA[").Append(kv.Value).Append("]]></").Append(kv.Key).Append('>');
            return sb.Append("</xml>").ToString();
        }

        static string Swiftpass(string body)
        {
            var req = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                if (node.NodeType == XmlNodeType.Element) req[node.Name] = node.InnerText;
            string Get(string name) { string v; return req.TryGetValue(name, out v) ? v : ""; }

            // A request that is not the merchant's, or not signed with its key, is refused unsigned.
            if (Get("mch_id") != merchant["mch_id"])
                return ToXml(new Dictionary<string, string> { { "status", "400" }, { "message", "商户号不存在" } });
            if (!string.Equals(Get("sign"), Sign(req, merchant["key"]), StringComparison.OrdinalIgnoreCase))
                return ToXml(new Dictionary<string, string> { { "status", "400" }, { "message", "签名错误" } });

            var res = new Dictionary<string, string>
            {
                { "version", Get("version") }, { "charset", "UTF-8" }, { "sign_type", "MD5" }, { "status", "0" },
                { "mch_id", merchant["mch_id"] }, { "nonce_str", Guid.NewGuid().ToString("N") }, { "out_trade_no", Get("out_trade_no") },
            };
            string key = "swiftpass:" + Get("out_trade_no");
            Order order = Find(key);
            string error = null;
            switch (Get("service"))
            {
                case "unified.trade.micropay":
                    long fen;
                    res["need_query"] = "N";
                    if (!long.TryParse(Get("total_fee"), out fen) || fen <= 0) error = "INVALID_FEE:金额无效";
                    else if (!IsPayCode(Get("auth_code"))) error = "AUTHCODE_ERROR:付款码无效";
                    else if (order != null) error = "ORDERPAID:订单号重复";
                    else
                    {
                        order = Pay(key, fen);
                        res["total_fee"] = fen.ToString();
                        if (order.State == "USERPAYING")
                        {
                            error = "USERPAYING:需要用户输入支付密码";
                            res["need_query"] = "Y";
                        }
                    }
                    break;
                case "unified.trade.query":
                    if (order == null) error = "ORDERNOTEXIST:订单不存在";
                    else
                    {
                        res["trade_state"] = order.State;
                        res["total_fee"] = order.Fen.ToString();
                    }
                    break;
                case "unified.micropay.reverse":
                    if (order == null) error = "ORDERNOTEXIST:订单不存在";
                    else order.State = "REVOKED";
                    break;
                default:
                    res["status"] = "400";
                    res["message"] = "不支持的接口：" + Get("service");
                    break;
            }
            res["result_code"] = error == null ? "0" : "1";
            if (error != null)
            {
                res["err_code"] = error.Substring(0, error.IndexOf(':'));
                res["err_msg"] = error.Substring(error.IndexOf(':') + 1);
            }
            res["sign"] = Sign(res, merchant["key"]);
            return ToXml(res);
        }

        // ---- Fuiou: JSON in, JSON out ----

        static string Fuiou(string call, JObject req)
        {
            JObject data = (JObject)(req["fuiouPayData"] ?? req["fuiouQueryData"] ?? req["fuiouReverseData"] ?? new JObject());
            if ((string)req["merchantNo"] != merchant["merchantNo"] || (string)req["storeNo"] != merchant["storeNo"])
                return new JObject { { "code", "1" }, { "msg", "商户号或门店号不存在" } }.ToString();
            string orderNo = (string)data["orderNo"];
            string key = "fuiou:" + orderNo;
            Order order = Find(key);
            JObject result = new JObject { { "orderNo", orderNo } };
            string state = "FAIL", reason = "";
            if (call == "pay")
            {
                decimal yuan;
                if (!decimal.TryParse((string)data["order_amt"], out yuan) || yuan <= 0) reason = "金额无效";
                else if (!IsPayCode((string)data["auth_code"])) reason = "付款码无效";
                else if (order != null) reason = "订单号重复";
                else
                {
                    order = Pay(key, (long)(yuan * 100));
                    state = order.State == "SUCCESS" ? "SUCCESS" : "QUERY";
                    reason = state == "QUERY" ? "需要用户输入支付密码" : "";
                    result["order_amt"] = yuan.ToString("0.00");
                }
            }
            else if (order == null) reason = "订单不存在";
            else if (call == "info")
            {
                state = order.State == "SUCCESS" ? "SUCCESS" : order.State == "USERPAYING" ? "QUERY" : "FAIL";
                reason = order.State == "REVOKED" ? "订单已冲正" : "";
            }
            else
            {
                order.State = "REVOKED";
                state = "SUCCESS";
            }
            result["result_code"] = state;
            result["err_code_des"] = reason;
            return new JObject { { "code", "0" }, { "msg", "成功" }, { "data", result } }.ToString();
        }

        // ---- the ERP member API: ?data=JSON, answered with body.respcode / respdesc / data ----

        static string Erp(JObject req)
        {
            JObject body = (JObject)req["body"] ?? new JObject();
            string datatype = (string)req["head"]?["datatype"];
            JObject res = new JObject { { "respcode", "S0000" }, { "respdesc", "成功" } };
            using (MySqlConnection c = new MySqlConnection(Db))
            {
                c.Open();
                switch (datatype)
                {
                    case "getcardbybar":
                        JArray cards = new JArray();
                        using (MySqlCommand cmd = new MySqlCommand("select p.CardNum, p.IsSucceed from ERP_PayCode p join VC_ValueCard v on v.CardNum = p.CardNum where p.PayCode = @code", c))
                        {
                            cmd.Parameters.AddWithValue("@code", (string)body["bybar"] ?? "");
                            using (MySqlDataReader r = cmd.ExecuteReader())
                            {
                                if (!r.Read()) Refuse(res, "E0001", "付款码不存在");
                                else if (!r.IsDBNull(1) && r.GetString(1) == "1") Refuse(res, "E0002", "付款码已使用");
                                else cards.Add(new JObject { { "cardno", r.GetString(0) } });
                            }
                        }
                        res["data"] = cards;
                        break;
                    case "getcardbybarlogs":
                        using (MySqlCommand cmd = new MySqlCommand("update ERP_PayCode set UsedCardNum = @card, IsSucceed = @ok, Note = @note, UsedDate = now() where PayCode = @code", c))
                        {
                            cmd.Parameters.AddWithValue("@card", (string)body["cardid"]);
                            cmd.Parameters.AddWithValue("@ok", (string)body["issucceed"]);
                            cmd.Parameters.AddWithValue("@note", (string)body["note"]);
                            cmd.Parameters.AddWithValue("@code", (string)body["bybar"] ?? "");
                            if (cmd.ExecuteNonQuery() == 0) Refuse(res, "E0001", "付款码不存在");
                        }
                        break;
                    case "erpWxMsg":
                        using (MySqlCommand cmd = new MySqlCommand("select count(*) from VC_ValueCard where CardNum = @card", c))
                        {
                            cmd.Parameters.AddWithValue("@card", (string)body["cardNum"] ?? "");
                            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) { Refuse(res, "E0003", "卡号不存在"); break; }
                        }
                        using (MySqlCommand cmd = new MySqlCommand("insert into ERP_WxMsg (MemberID, CompanyID, CardNum, Url, TypeCode, Keyword1, Keyword2, Keyword3, Keyword4, Keyword5, SendDate) "
                            + "values (@memberId, @companyId, @cardNum, @url, @typeCode, @keyword1, @keyword2, @keyword3, @keyword4, @keyword5, now())", c))
                        {
                            foreach (string name in new[] { "memberId", "companyId", "cardNum", "url", "typeCode", "keyword1", "keyword2", "keyword3", "keyword4", "keyword5" })
                                cmd.Parameters.AddWithValue("@" + name, (string)body[name]);
                            cmd.ExecuteNonQuery();
                        }
                        break;
                    default:
                        Refuse(res, "E9999", "不支持的接口：" + datatype);
                        break;
                }
            }
            return new JObject { { "body", res } }.ToString();
        }

        static void Refuse(JObject res, string code, string reason)
        {
            res["respcode"] = code;
            res["respdesc"] = reason;
        }
    }
}
