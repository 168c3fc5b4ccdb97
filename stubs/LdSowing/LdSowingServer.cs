// Stand-in for the LD sowing system, the outside server FrmWMS_SendSowingInfo posts a wave's sowing orders
// to (its URL and API key are in SDI_Config, SysTpye 'SendSowingInfo'): a small HTTP server on 127.0.0.1,
// port from the setting LdSowingPort, key from LdSowingApiKey. It keeps each order it takes as a JSON file
// named by the order's sourceOrderCode in the folder LdSowingFolder (default: the spool folder's LdSowing)
// and answers 200; an order it already has counts as started and is answered 400 with errorCode
// ORDER_ALREADY_STARTED; a wrong key 401, an order without sourceOrderCode 400 (errorCode as LD gives it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace StandIn.LdSowing
{
    /// <summary>The LD sowing system's order service.</summary>
    public static class LdSowingServer
    {
        private static HttpListener listener;

        public static int Port { get { return int.Parse(StandInSettings.Setting("LdSowingPort", "18091")); } }

        public static string ApiKey { get { return StandInSettings.Setting("LdSowingApiKey", "LD-DEMO-KEY"); } }

        /// <summary>Folder of the orders taken (one .json file per order).</summary>
        public static string OrderFolder { get { return StandInSettings.Setting("LdSowingFolder", Path.Combine(StandInSettings.SpoolFolder, "LdSowing")); } }

        /// <summary>Starts listening on http://127.0.0.1:Port/ (once per process).</summary>
        public static void Start()
        {
            lock (typeof(LdSowingServer))
            {
                if (listener != null) return;
                var starting = new HttpListener();
                starting.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                starting.Start();
                listener = starting;
            }
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    try { Answer(context); }
                    catch (Exception ex) { Reply(context, 500, "INTERNAL_ERROR", ex.Message); }
                }
            }) { IsBackground = true, Name = "LD sowing system" }.Start();
        }

        private static void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            if (context.Request.Headers["authorization"] != ApiKey) { Reply(context, 401, "UNAUTHORIZED", "Invalid API key"); return; }
            var order = new JavaScriptSerializer().DeserializeObject(body) as Dictionary<string, object>;
            object header, code;
            if (order == null || !order.TryGetValue("header", out header) || !((Dictionary<string, object>)header).TryGetValue("sourceOrderCode", out code) || string.IsNullOrEmpty(code as string))
            {
                Reply(context, 400, "INVALID_ORDER", "The order has no sourceOrderCode");
                return;
            }
            Directory.CreateDirectory(OrderFolder);
            string file = Path.Combine(OrderFolder, new string(((string)code).Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ';' ? '_' : c).ToArray()) + ".json");
            if (File.Exists(file)) { Reply(context, 400, "ORDER_ALREADY_STARTED", "Order " + code + " has already started"); return; }
            File.WriteAllText(file, body, Encoding.UTF8);
            Reply(context, 200, "", "Order " + code + " received");
        }

        private static void Reply(HttpListenerContext context, int status, string errorCode, string message)
        {
            byte[] answer = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(new
            {
                clientIp = context.Request.RemoteEndPoint.Address.ToString(), errorCode = errorCode, httpStatus = status, message = message
            }));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json;charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
