/*
 * Tests program start-up: the window title, the messages shown when no dongle and no camera are
 * found, which toolbar buttons are enabled, how the camera image names passed to Ui.Run decide the
 * capture device, and how the template combo boxes and phrase grids fill. The extra arguments to
 * Ui.Run are image names followed by callbacks for the forms that start-up shows. Moniker reads
 * the chosen device back through reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZENRATRO.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusesWithoutDongleThenLoadsBehindIt()
        {
            // With the dongle refusal as the only message, the main window still loads with its
            // title, b_save stays disabled and b_new stays enabled.
            Ui.Run(ui =>
            {
                Assert.Equal("万倍显微镜 血液CT机", ui.Main.Text);
                Assert.Equal(new[] { "未找的指定的加密锁！" }, ui.Messages);
                Assert.False(ui.Get<ToolStripItem>("b_save").Enabled);
                Assert.True(ui.Get<ToolStripItem>("b_new").Enabled);
            }, "cam.png");
        }

        [Fact]
        public void ProgramStartEndsAfterTheRefusal()
        {
            Ui ui = Ui.Start(new string[0]);
            // The entry point is invoked on the UI thread with no camera images, and Invoke has to
            // return before both messages, in this order, can be checked.
            ui.OnUiThread(() =>
            {
                typeof(F_Main).Assembly.EntryPoint.Invoke(null, null);
                return null;
            });
            Assert.Equal(new[] { "未找的指定的加密锁！", "未检测到视频输入设备！" }, ui.Messages);
        }

        [Fact]
        public void NoCameraSaysSoAndDisablesVideo()
        {
            // Without image names, the second message is the no-camera one and b_dksp is disabled.
            Ui.Run(ui =>
            {
                Assert.Equal("未检测到视频输入设备！", ui.Messages[1]);
                Assert.False(ui.Get<ToolStripItem>("b_dksp").Enabled);
            });
        }

        [Fact]
        public void OneCameraIsUsedWithoutAsking()
        {
            // With one image, only the dongle message appears and the device moniker is that
            // image's path under Ui.Dir's camera folder.
            Ui.Run(ui =>
            {
                Assert.Single(ui.Messages);
                Assert.Equal(Ui.Dir + "camera/one.png", Moniker());
                Assert.True(ui.Get<ToolStripItem>("b_dksp").Enabled);
            }, "one.png");
        }

        [Fact]
        public void SeveralCamerasAreChosenFromOrCancelled()
        {
            // The chooser's items are captured here and sorted before comparing. The first run
            // closes the first form and picks b.png with OK. The second run cancels, which leaves
            // b_dksp disabled.
            string[] listed = null;
            Ui.Run(ui =>
            {
                Assert.Equal(new[] { "a.png", "b.png" }, listed);
                Assert.Equal(Ui.Dir + "camera/b.png", Moniker());
            }, Two, f => f.Close(), f =>
            {
                ListBox list = Ui.Get<ListBox>(f, "listBox1");
                listed = list.Items.Cast<string>().OrderBy(n => n).ToArray();
                list.SelectedItem = "b.png";
                f.DialogResult = DialogResult.OK;
            });
            Ui.Run(ui => Assert.False(ui.Get<ToolStripItem>("b_dksp").Enabled), Two, f => f.Close(), f => f.DialogResult = DialogResult.Cancel);
        }

        static readonly string[] Two = { "a.png", "b.png" };

        static string Moniker()
        {
            // Reads the private moniker field of the static F_Main.videoDevice, which identifies
            // the chosen camera image.
            return (string)typeof(AForge.Video.DirectShow.VideoCaptureDevice).GetField("moniker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F_Main.videoDevice);
        }

        [Fact]
        public void TemplatePanelsFillByTypeAndPhrasesAreAddedOnlyWhileEditing()
        {
            // Combo items are DataRowView rows read through their name column. Changing the
            // cb_mb_jx index reloads the phrases in dgv_xx_jx. Double-clicking a phrase adds
            // nothing until b_new is clicked. After that, each double-click adds that row's phrase
            // to its list box, e.g. row 1 of dgv_xx_jx goes to listBoxJxbx.
            Ui.Run(ui =>
            {
                Assert.Equal(new[] { "红细胞", "白细胞" }, Names(ui, "cb_mb_jx"));
                Assert.Equal(new[] { "一般评估", "风险提示" }, Names(ui, "cb_mb_ts"));
                Assert.Equal(new[] { "饮食", "运动" }, Names(ui, "cb_mb_yl"));
                Assert.Equal(new[] { "红细胞呈缗钱状排列", "红细胞大小不均" }, ui.Phrases("dgv_xx_jx"));
                ui.Get<ComboBox>("cb_mb_jx").SelectedIndex = 1;
                Assert.Equal(new[] { "白细胞活动缓慢", "白细胞数量偏少" }, ui.Phrases("dgv_xx_jx"));

                ui.DoubleClick("dgv_xx_jx", 1);
                Assert.Empty(ui.Get<ListBox>("listBoxJxbx").Items);
                ui.Click("b_new");
                ui.DoubleClick("dgv_xx_jx", 1);
                ui.DoubleClick("dgv_xx_ts", 0);
                ui.DoubleClick("dgv_xx_yl", 1);
                Assert.Equal(new[] { "白细胞数量偏少" }, ui.Get<ListBox>("listBoxJxbx").Items.Cast<string>());
                Assert.Equal(new[] { "血液状态基本正常" }, ui.Get<ListBox>("listBoxTspg").Items.Cast<string>());
                Assert.Equal(new[] { "每日饮水不少于1500毫升" }, ui.Get<ListBox>("listBoxYlbj").Items.Cast<string>());
            }, "cam.png");
        }

        static string[] Names(Ui ui, string combo)
        {
            return ui.Get<ComboBox>(combo).Items.Cast<System.Data.DataRowView>().Select(r => (string)r["name"]).ToArray();
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            Ui.Run(ui =>
            {
                // The main form must be disposed after toolStripButton6 is clicked.
                ui.Click("toolStripButton6");
                Assert.True(ui.Main.IsDisposed);
            }, "cam.png");
        }
    }
}
