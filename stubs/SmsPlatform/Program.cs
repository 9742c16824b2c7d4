// Stand-in for the SMS platform's web service, which cannot be had here: it answers the
// actions of http://api.sms.example/MsgAjax.ashx and http://msg.sms.example/SendTest.ashx
// as shared/api.md writes them, and nothing else. The client reaches it through a proxy
// setting (http_proxy=http://127.0.0.1:<port>). Accounts come from accounts.txt, holidays
// from holidays.json; templates, balances and sent messages live in memory while it runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace SmsPlatform
{
    public class SmsPlatformServer
    {
        class Account { public string Password; public int Balance; }
        public class Holiday { public int id { get; set; } public string title { get; set; } public List<string> greetings { get; set; } }
        public class CustomMsg { public int id { get; set; } public string customTitle { get; set; } public string customContent { get; set; } }

        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly List<Holiday> holidays;
        readonly Dictionary<string, List<CustomMsg>> templates = new Dictionary<string, List<CustomMsg>>();
        readonly JavaScriptSerializer json = new JavaScriptSerializer();
        readonly object sync = new object();
        int nextTemplateId = 1;
        HttpListener listener;

        public SmsPlatformServer(string dataDir)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(dataDir, "accounts.txt")))
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 3)
                    accounts[parts[0]] = new Account { Password = parts[1], Balance = int.Parse(parts[2]) };
            }
            holidays = json.Deserialize<List<Holiday>>(File.ReadAllText(Path.Combine(dataDir, "holidays.json"), Encoding.UTF8));
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                int status = 200;
                string reply;
                try
                {
                    NameValueCollection q = HttpUtility.ParseQueryString(context.Request.Url.Query, Encoding.UTF8);
                    string where = context.Request.Url.Host + context.Request.Url.AbsolutePath;
                    Log(context.Request.HttpMethod + " " + where + " " + string.Join("&", q.AllKeys.Select(k => k + "=" + q[k])));
                    lock (sync)
                    {
                        if (where.Equals("api.sms.example/MsgAjax.ashx", StringComparison.OrdinalIgnoreCase))
                            reply = Action(q["action"], q);
                        else if (where.Equals("msg.sms.example/SendTest.ashx", StringComparison.OrdinalIgnoreCase))
                            reply = SendTest(q["mobile"]);
                        else
                            reply = null;
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    reply = ex.Message;
                    Log("  error: " + ex.Message);
                }
                if (reply == null)
                {
                    status = 404;
                    reply = "not found";
                }
                try
                {
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "text/plain; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    // the listener may already have answered (e.g. 411 to a POST without a length)
                    Log("  reply not sent: " + ex.Message);
                }
            }
        }

        static void Log(string text)
        {
            Console.WriteLine(text);
        }

        string Result(string status, string msg)
        {
            return json.Serialize(new Dictionary<string, string> { { "status", status }, { "msg", msg } });
        }

        string Action(string action, NameValueCollection q)
        {
            string user = q["username"] ?? "";
            Account account;
            accounts.TryGetValue(user, out account);
            switch (action)
            {
                case "Login":
                    if (account == null || account.Password != q["password"])
                        return Result("0", "用户名或密码错误");
                    string session = "ASP.NET_SessionId=" + Guid.NewGuid().ToString("N");
                    Log("  login " + user + ", " + session);
                    return json.Serialize(new Dictionary<string, string> { { "status", "1" }, { "msg", "登录成功" }, { "session", session } });
                case "GetBalance":
                    return (account == null ? 0 : account.Balance).ToString();
                case "SendMsg":
                    return SendMsg(user, account, q["mobile"] ?? "", q["content"] ?? "");
                case "GetHolidayList":
                    return json.Serialize(holidays.Select(h => new { h.id, h.title }));
                case "GetHolidaySendList":
                    Holiday holiday = holidays.FirstOrDefault(h => h.id.ToString() == q["ParentId"]);
                    return json.Serialize(holiday == null ? new object[0] : holiday.greetings.Select(g => new { content = g }).ToArray<object>());
                case "GetCustomTempList":
                    List<CustomMsg> list = UserTemplates(user);
                    int pageIndex = Math.Max(1, int.Parse(q["PageIndex"] ?? "1"));
                    int pageSize = Math.Max(1, int.Parse(q["PageSize"] ?? "10"));
                    return json.Serialize(new
                    {
                        PageSize = pageSize,
                        PageIndex = pageIndex,
                        RecordCount = list.Count,
                        PageData = list.Skip((pageIndex - 1) * pageSize).Take(pageSize)
                    });
                case "GetCustomTempById":
                    CustomMsg found = templates.Values.SelectMany(t => t).FirstOrDefault(t => t.id.ToString() == q["CustomID"]);
                    return json.Serialize(found == null ? new CustomMsg[0] : new[] { found });
                case "OperCustomTemp":
                    return OperCustomTemp(user, json.Deserialize<CustomMsg>(q["OperModel"]));
                default:
                    return null;
            }
        }

        List<CustomMsg> UserTemplates(string user)
        {
            List<CustomMsg> list;
            if (!templates.TryGetValue(user, out list))
                templates[user] = list = new List<CustomMsg>();
            return list;
        }

        string SendMsg(string user, Account account, string mobile, string content)
        {
            string[] numbers = mobile.Split(new[] { ',', '，', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
            if (numbers.Length == 0)
                return Result("0", "请输入手机号码");
            string bad = numbers.FirstOrDefault(n => !IsMobile(n));
            if (bad != null)
                return Result("0", "手机号码格式不正确:" + bad);
            if (content.Trim().Length == 0)
                return Result("0", "短信内容不能为空");
            if (account == null || numbers.Length > account.Balance)
                return Result("0", "余额不足");
            account.Balance -= numbers.Length;
            Log("  " + user + " sent to " + string.Join(",", numbers) + ": " + content + " (balance " + account.Balance + ")");
            return Result("1", "发送成功" + numbers.Length + "条");
        }

        string OperCustomTemp(string user, CustomMsg model)
        {
            if (string.IsNullOrWhiteSpace(model.customTitle))
                return "模板标题不能为空";
            List<CustomMsg> list = UserTemplates(user);
            if (model.id == 0)
            {
                model.id = nextTemplateId++;
                list.Add(model);
                Log("  " + user + " added template " + model.id + ": " + model.customTitle);
                return "ok";
            }
            CustomMsg old = list.FirstOrDefault(t => t.id == model.id);
            if (old == null)
                return "模板不存在";
            old.customTitle = model.customTitle;
            old.customContent = model.customContent;
            Log("  " + user + " changed template " + model.id + ": " + model.customTitle);
            return "upok";
        }

        string SendTest(string mobile)
        {
            if (!IsMobile(mobile ?? ""))
                return Result("0", "手机号码格式不正确");
            Log("  test message sent to " + mobile);
            return Result("1", "ok");
        }

        static bool IsMobile(string number)
        {
            return Regex.IsMatch(number, "^1[0-9]{10}$");
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            SmsPlatformServer server = new SmsPlatformServer(AppDomain.CurrentDomain.BaseDirectory);
            server.Start(port);
            Console.WriteLine("SMS platform stand-in listening on port " + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
