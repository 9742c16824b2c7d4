using msgSystem.comm;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace msgSystem.Tests
{
    public class TempListTests
    {
        static FrmTempList OpenList(FrmMain main)
        {
            Gui.Click(main, "menuIco3");
            return Gui.Shown<FrmTempList>(main);
        }

        static string[] Titles(FrmTempList list)
        {
            // Each card must hold exactly one Label, whose text is the title.
            return Gui.Find<FlowLayoutPanel>(list, "flowLayoutPanel2").Controls.Cast<Control>()
                .Select(card => card.Controls.OfType<Label>().Single().Text).ToArray();
        }

        [Fact]
        public void ListShowsHolidaysAndPagesTheUsersTemplates()
        {
            Gui.Run(() =>
            {
                for (int i = 1; i <= 7; i++)
                    Utils.HttpPost("http://api.sms.example/MsgAjax.ashx?action=OperCustomTemp&username=demo&OperModel=" +
                        HttpUtility.UrlEncode("{\"id\":0,\"customTitle\":\"模板" + i + "\",\"customContent\":\"内容" + i + "\"}"), "");
                FrmTempList list = OpenList(Gui.Login());
                Assert.Equal(new[] { "春节", "元宵节", "中秋节" },
                    Gui.Find<FlowLayoutPanel>(list, "flowLayoutPanel1").Controls.Cast<Control>().Select(b => b.Text));
                // Six on the first page and one on the second: seven records make two pages.
                Assert.Equal(new[] { "模板1", "模板2", "模板3", "模板4", "模板5", "模板6" }, Titles(list));
                Assert.Equal("第1/2页", Gui.Find<Label>(list, "lblPage").Text);
                Gui.Click(list, "btnNext");
                Assert.Equal(new[] { "模板7" }, Titles(list));
                Assert.Equal("第2/2页", Gui.Find<Label>(list, "lblPage").Text);
            });
        }

        [Fact]
        public void HolidayGreetingsOpenUnderTheirTitleAndGoToTheSendForm()
        {
            Gui.Run(() =>
            {
                FrmMain main = Gui.Login();
                Gui.Click(OpenList(main), "btnHoliday_2");
                FrmHolidySend holiday = Gui.Shown<FrmHolidySend>(main);
                LinkLabel back = Gui.Find<LinkLabel>(holiday, "linkLabel1");
                // Going back and opening the same holiday again checks that the second opening
                // shows three cards, with none left over from the first.
                Gui.Raise(back, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(back.Links[0]));
                Gui.Click(Gui.Shown<FrmTempList>(main), "btnHoliday_2");
                holiday = Gui.Shown<FrmHolidySend>(main);
                Control[] cards = Gui.Find<FlowLayoutPanel>(holiday, "flowLayoutPanel1").Controls.Cast<Control>().ToArray();
                Assert.Equal(3, cards.Length);
                Assert.All(cards, card => Assert.Equal("元宵节", card.Controls.OfType<Label>().Single().Text));
                Gui.Find<Button>(holiday, "btn_1").PerformClick();
                Assert.Equal("月圆人圆事事圆，元宵节快乐！", Gui.Shown<FrmSend>(main).content.Text);
            });
        }

        [Fact]
        public void CustomTemplatesAreAddedChangedCheckedAndSent()
        {
            Gui.Run(() =>
            {
                FrmMain main = Gui.Login();
                Gui.Click(OpenList(main), "btnAdd");
                FrmCustomTempForm form = Gui.Shown<FrmCustomTempForm>(main);
                Gui.Find<TextBox>(form, "customTitle").Text = "会议通知";
                form.customContent.Text = "明天九点开会";
                Gui.Click(form, "btnceshi");
                // The new template appears as the only card once the form is saved.
                Assert.Equal(new[] { "会议通知" }, Titles(Gui.Shown<FrmTempList>(main)));

                Gui.Click(Gui.Shown<FrmTempList>(main), "btnEdit_1");
                form = Gui.Shown<FrmCustomTempForm>(main);
                Assert.Equal("明天九点开会", form.customContent.Text);
                Gui.Find<TextBox>(form, "customTitle").Text = "会议改期";
                form.customContent.Text = "会议改到十点";
                Gui.Click(form, "btnceshi");
                FrmTempList list = Gui.Shown<FrmTempList>(main);
                Assert.Equal(new[] { "会议改期" }, Titles(list));

                Gui.Click(list, "btnEdit_1");
                form = Gui.Shown<FrmCustomTempForm>(main);
                // Sixteen characters, one over the limit of 15 named in the expected alert.
                Gui.Find<TextBox>(form, "customTitle").Text = "一二三四五六七八九十一二三四五六";
                Gui.Click(form, "btnceshi");
                Gui.Find<TextBox>(form, "customTitle").Text = "";
                Gui.Click(form, "btnceshi");
                Assert.Equal(new[] { "新增模板成功！", "修改模板成功！", "模板标题不能超出15个字符！", "模板标题不能为空" }, Gui.Alerts);
                // After both refusals, the same edit form is still the one shown.
                Assert.Same(form, Gui.Shown<FrmCustomTempForm>(main));

                // Clearing goes back to the list without saving the refused title.
                Gui.Click(form, "btnclear");
                Assert.Equal(new[] { "会议改期" }, Titles(Gui.Shown<FrmTempList>(main)));
                Gui.Click(Gui.Shown<FrmTempList>(main), "btnSend_1");
                Assert.Equal("会议改到十点", Gui.Shown<FrmSend>(main).content.Text);
            });
        }
    }
}
