/*
 * HttpPost and HttpGet send a request and read the whole UTF-8 reply as text. JSON_Dic flattens a
 * top-level JSON object into string values. ControlVisble switches which BaseForm page is shown
 * inside FrmMain.panel1, creating pages by name through reflection.
 */
using HFYMsg.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace msgSystem.comm
{
    /// <summary>
    /// 公共方法：HTTP请求、JSON解析、主窗体内切换窗体
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// POST请求（UTF-8），返回应答文本
        /// </summary>
        public static string HttpPost(string url, string data)
        {
            // A null body is sent as empty; the callers here put their parameters in the URL and
            // pass "", giving ContentLength 0.
            byte[] bytes = Encoding.UTF8.GetBytes(data ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            return ReadResponse(request);
        }

        /// <summary>
        /// GET请求，返回应答文本
        /// </summary>
        public static string HttpGet(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            return ReadResponse(request);
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            // Response and reader are disposed even if reading throws; HTTP error statuses surface
            // as WebException from GetResponse.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// JSON对象转为字符串字典
        /// </summary>
        public static Dictionary<string, string> JSON_Dic(string json)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> item in JsonHelper.JSONToObject<Dictionary<string, object>>(json))
            {
                // Values are turned to text with ToString, so a numeric status 1 becomes "1"; JSON
                // null stays null.
                dic[item.Key] = item.Value == null ? null : item.Value.ToString();
            }
            return dic;
        }

        /// <summary>
        /// 在主窗体的panel1里显示名为formName的窗体，隐藏浏览器和其它窗体。
        /// 不带构造参数时显示已有的窗体（第一次时新建），带参数时用这些参数新建一个替换它。
        /// </summary>
        public static BaseForm ControlVisble(FrmMain main, string formName, params object[] args)
        {
            main.webBrowser1.Visible = false;
            BaseForm frm = null;
            // Every other BaseForm in the panel is hidden; a match is remembered, and if several
            // share the name, the last one wins.
            foreach (Control item in main.panel1.Controls)
            {
                if (item is BaseForm && item.GetType().Name == formName)
                {
                    frm = (BaseForm)item;
                }
                else if (item is BaseForm)
                {
                    item.Visible = false;
                }
            }
            // Any argument means a fresh instance: the old page is removed and disposed so a new
            // one can be built from those constructor arguments.
            if (frm != null && args != null && args.Length > 0)
            {
                main.panel1.Controls.Remove(frm);
                frm.Dispose();
                frm = null;
            }
            if (frm == null)
            {
                // formName must be a class in the msgSystem namespace with a constructor matching
                // args; null or empty args selects the parameterless one.
                frm = (BaseForm)Activator.CreateInstance(Type.GetType("msgSystem." + formName), args);
                // TopLevel false lets the form sit as a child control filling the panel, and its
                // ParentForm then resolves to main.
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Dock = DockStyle.Fill;
                main.panel1.Controls.Add(frm);
            }
            frm.Show();
            return frm;
        }
    }
}
