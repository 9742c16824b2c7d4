/*
 * Checks three things: the portal menu buttons, which show the embedded browser and record the
 * session cookie; dragging the window by its title panel; and the registry helper's key lifecycle.
 * The registry test runs outside Gui.Run, as it needs neither the server nor a UI thread.
 */
using msgSystem.comm;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace msgSystem.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void PortalPagesStoreTheSessionCookieAndShowTheBrowser()
        {
            Gui.Run(() =>
            {
                FrmMain main = Gui.Login();
                foreach (string icon in new[] { "menuIco2", "menuIco4", "menuIco5", "menuIco7" })
                {
                    // Returns to the send form before each click, so the browser starts hidden.
                    Utils.ControlVisble(main, "FrmSend");
                    Assert.False(main.webBrowser1.Visible);
                    Gui.Click(main, icon);
                    Assert.True(main.webBrowser1.Visible, icon);
                }
                string[] cookies = File.ReadAllLines(Gui.CookieFile);
                // one at login, one each for menuIco2, 4 and 5
                Assert.Equal(4, cookies.Length);
                // Each line is the portal address, a space, and the session id from login.
                Assert.All(cookies, c => Assert.Equal("http://168.msgportal.example/ " + main.SessionId, c));
                // only the login page ends the session, not a page whose name holds "login"
                Gui.Raise(main.webBrowser1, "OnNavigated", new WebBrowserNavigatedEventArgs(new Uri("http://168.msgportal.example//loginUser.aspx")));
                Assert.True(main.Visible);
                // Navigating to the login page itself hides the main window and brings the login
                // form back.
                Gui.Raise(main.webBrowser1, "OnNavigated", new WebBrowserNavigatedEventArgs(new Uri("http://168.msgportal.example//login.aspx")));
                Assert.False(main.Visible);
                Assert.True(main.FrmLoginActive.Visible);
            });
        }

        [Fact]
        public void TitleBarDragMovesTheWindow()
        {
            Gui.Run(() =>
            {
                FrmMain main = Gui.Login();
                Control tPanel = Gui.Find<Control>(main, "tPanel");
                int left = main.Left, top = main.Top;
                // Pressing at (100,10) and moving to (130,25) with the button down is a shift of
                // 30 right and 15 down; the move after release must not shift the window further.
                Gui.Raise(tPanel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 10, 0));
                Gui.Raise(tPanel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 25, 0));
                Gui.Raise(tPanel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 130, 25, 0));
                Gui.Raise(tPanel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 200, 0));
                Assert.Equal(left + 30, main.Left);
                Assert.Equal(top + 15, main.Top);
            });
        }

        [Fact]
        public void RegeditHelperCreatesWritesReadsAndDeletesAKey()
        {
            // A new GUID each run keeps the key name unused before the test creates it.
            string key = "MsgSystemTest" + Guid.NewGuid().ToString("N");
            Assert.False(RegeditHelper.IsRegeditItemExist(key));
            Assert.False(RegeditHelper.IsRegeditKeyExit(key, "Balance"));
            RegeditHelper.RegeditCreateKey(key);
            RegeditHelper.RegeditSetKeyValue(key, "Balance", "100");
            Assert.True(RegeditHelper.IsRegeditItemExist(key));
            Assert.True(RegeditHelper.IsRegeditKeyExit(key, "Balance"));
            Assert.Equal("100", RegeditHelper.RegeditGetKeyValue(key, "Balance"));
            RegeditHelper.RegeditDelete(key);
            Assert.False(RegeditHelper.IsRegeditItemExist(key));
        }
    }
}
