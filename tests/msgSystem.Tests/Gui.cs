/*
 * Gives the UI tests their harness. Run resets shared state, runs the body, stops the server, and
 * then reports any failure from the body on the calling thread. Inside the body, LoginForm and
 * Login drive the login window; Find, Click and Raise reach controls by name and fire their
 * handlers; and Shown picks the form visible in the main window's panel. Alerts, the default proxy
 * and the cookie file are shared by the whole process, so the assembly turns off parallel test
 * runs.
 */
using HFYMsg.UI;
using msgSystem;
using SmsPlatform;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace msgSystem.Tests
{
    /// <summary>
    /// Runs a test on its own STA thread with the stand-in server on a free port, the client's
    /// requests sent to it through the proxy setting, and a timer that closes each FrmAlert and
    /// keeps its text.
    /// </summary>
    static class Gui
    {
        /// <summary>
        /// Cleared at the start of each Run and filled by the closer timer, in the order the alerts
        /// are closed.
        /// </summary>
        public static readonly List<string> Alerts = new List<string>();
        public static readonly string CookieFile = Path.Combine(Path.GetTempPath(), "msgSystem-tests-cookies.txt");

        public static void Run(Action body)
        {
            Environment.SetEnvironmentVariable("WININET_COOKIE_FILE", CookieFile);
            // Emptied each run so the file holds only cookies written during the current test.
            File.WriteAllText(CookieFile, "");
            Alerts.Clear();
            // Port 0 lets the system choose a free port; the probe is stopped at once so the
            // server can bind to it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SmsPlatformServer server = new SmsPlatformServer(AppDomain.CurrentDomain.BaseDirectory);
            server.Start(port);
            // Proxied requests carry the full URL, so the server still dispatches on the target
            // host and path, e.g. api.sms.example/MsgAjax.ashx.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // A Forms timer ticks through this thread's message loop, so alerts are only
                // closed while the body pumps messages, as DoEvents or a modal dialog does.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    foreach (FrmAlert alert in Application.OpenForms.OfType<FrmAlert>().Where(f => f.Visible).ToList())
                    {
                        // an alert shown off the UI thread is marked, so the test that expects its text fails
                        Alerts.Add(alert.InvokeRequired ? "off the UI thread: " + alert.Alert : alert.Alert);
                        if (alert.InvokeRequired) alert.BeginInvoke(new MethodInvoker(alert.Close)); else alert.Close();
                    }
                };
                closer.Start();
                try { body(); }
                catch (Exception ex) { failure = ex; }
                closer.Stop();
                // The forms are hidden rather than closed; later lookups that filter on Visible
                // then skip them.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Hide();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            server.Stop();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Raise(Find<Control>(parent, name), "OnClick", EventArgs.Empty);
        }

        /// <summary>Calls a control's protected On... method, as a user's action would.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
            // DoEvents runs messages the handler queued, such as a BeginInvoke, before the test
            // checks the results.
            Application.DoEvents();
        }

        public static FrmLogin LoginForm(string user, string password)
        {
            FrmLogin login = new FrmLogin();
            login.Show();
            Find<TextBox>(login, "txtUserName").Text = user;
            Find<TextBox>(login, "txtPassword").Text = password;
            Click(login, "btnLogin");
            return login;
        }

        public static FrmMain Login()
        {
            FrmLogin login = LoginForm("demo", "123456");
            // Single throws if no main window belongs to this login form, so a failed login fails
            // the test here.
            return Application.OpenForms.OfType<FrmMain>().Single(f => f.FrmLoginActive == login);
        }

        public static T Shown<T>(FrmMain main) where T : Form
        {
            return main.panel1.Controls.OfType<T>().Single(f => f.Visible);
        }
    }
}
