using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace msgSystem.Tests
{
    public class LoginSendTests
    {
        [Fact]
        public void LoginOpensTheMainWindowOnlyForTheRightPassword()
        {
            Gui.Run(() =>
            {
                // Counted before the failed login, so the check below ignores main windows left
                // from earlier tests.
                int mains = Application.OpenForms.OfType<FrmMain>().Count();
                FrmLogin wrong = Gui.LoginForm("demo", "654321");
                Assert.Equal(new[] { "用户名或密码错误" }, Gui.Alerts);
                Assert.True(wrong.Visible);
                Assert.Equal(mains, Application.OpenForms.OfType<FrmMain>().Count());

                FrmMain main = Gui.Login();
                Assert.True(main.Visible);
                Assert.False(main.FrmLoginActive.Visible);
                Assert.Equal("demo", main.Username);
                Assert.StartsWith("ASP.NET_SessionId=", main.SessionId);
                Assert.NotNull(Gui.Shown<FrmSend>(main));
                Assert.Equal("余额:100条", main.btnye.Text);
                // The session id returned at login must have been written to the cookie file.
                Assert.Contains(main.SessionId, System.IO.File.ReadAllText(Gui.CookieFile));
            });
        }

        [Fact]
        public void SendChargesEachNumberAndRefusesNoNumber()
        {
            Gui.Run(() =>
            {
                FrmSend send = Gui.Shown<FrmSend>(Gui.Login());
                FrmMain main = (FrmMain)send.ParentForm;
                Gui.Find<TextBox>(send, "txtMobile").Text = "13800000000,\r\n13900000000";
                send.content.Text = "新年快乐";
                Gui.Click(send, "btnSend");
                Assert.Equal("余额:98条", main.btnye.Text);
                Gui.Find<TextBox>(send, "txtMobile").Text = "";
                // An empty number list is refused without any charge, so the balance stays at 98
                // through the reload below.
                Gui.Click(send, "btnSend");
                Assert.Equal(new[] { "发送成功2条", "请输入手机号码" }, Gui.Alerts);
                send.Reload();
                Assert.Equal("余额:98条", main.btnye.Text);
            });
        }

        [Fact]
        public void TestSmsFromTheLoginWindowClosesOnlyOnSuccess()
        {
            Gui.Run(() =>
            {
                FrmLogin login = new FrmLogin();
                login.Show();
                // the second try finds no server: the wait box hands on the request's error
                System.Net.IWebProxy server = System.Net.WebRequest.DefaultWebProxy;
                string[] numbers = { "12345", "13800000000", "13800000000" };
                bool[] openAfter = new bool[3];
                int step = 0;
                // Its ticks run while the test-message window's message loop is active; the test
                // expects the link click below not to return until that window closes.
                Timer driver = new Timer { Interval = 100 };
                driver.Tick += (s, e) =>
                {
                    FrmSendDuan duan = Application.OpenForms.OfType<FrmSendDuan>().SingleOrDefault(f => f.Visible);
                    // Waits until the window is showing, and does nothing after the third try.
                    if (duan == null || step >= 3) return;
                    int i = step++;
                    // Port 1 has nothing listening, so the second request fails; the other two go
                    // to this run's server.
                    System.Net.WebRequest.DefaultWebProxy = i == 1 ? new System.Net.WebProxy("http://127.0.0.1:1") : server;
                    Gui.Find<TextBox>(duan, "txtphone").Text = numbers[i];
                    Gui.Find<Button>(duan, "btnty").PerformClick();
                    openAfter[i] = duan.Visible;
                };
                driver.Start();
                Gui.Raise(Gui.Find<LinkLabel>(login, "linkSendDuan"), "OnLinkClicked",
                    new LinkLabelLinkClickedEventArgs(Gui.Find<LinkLabel>(login, "linkSendDuan").Links[0]));
                driver.Stop();
                Assert.Equal(3, Gui.Alerts.Count);
                Assert.Equal("手机号码格式不正确", Gui.Alerts[0]);
                Assert.False(string.IsNullOrEmpty(Gui.Alerts[1]) || Gui.Alerts[1].Contains("106"));
                Assert.Equal("106短信已发送至您的手机！", Gui.Alerts[2]);
                // The first number has five digits and fails the 11-digit check, so the window
                // stays open; only the third, successful try closes it.
                Assert.Equal(new[] { true, true, false }, openAfter);
            });
        }
    }
}
