using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZENRATRO.Tests
{
    public class PictureTests
    {
        static Color Pixel(PictureBox box)
        {
            return ((Bitmap)box.Image).GetPixel(2, 2);
        }

        // A JPEG keeps the colour only nearly.
        static bool Near(Color expected, Color actual)
        {
            return System.Math.Abs(expected.R - actual.R) + System.Math.Abs(expected.G - actual.G) + System.Math.Abs(expected.B - actual.B) < 24;
        }

        [Fact]
        public void VideoWindowOpensClosesAndOpensAgain()
        {
            Ui.Run(ui =>
            {
                ToolStripItem video = ui.Get<ToolStripItem>("b_dksp");
                foreach (bool ownCloseBox in new[] { false, true })
                {
                    video.PerformClick();
                    Form1 window = ui.Window<Form1>();
                    Assert.Equal("关闭视频", video.Text);
                    Ui.Wait(300);
                    Assert.Equal(Color.Green.ToArgb(), window.videoSourcePlayer1.GetCurrentVideoFrame().GetPixel(1, 1).ToArgb());
                    if (ownCloseBox)
                    {
                        window.Close();
                    }
                    else
                    {
                        video.PerformClick();
                    }
                    Ui.Wait(700);
                    Assert.Null(ui.Window<Form1>());
                    Assert.Equal("打开视频", video.Text);
                }
            }, "cam.png");
        }

        [Fact]
        public void PictureMenuOffersWhatTheModeAndTheBoxAllow()
        {
            Ui.Run(ui =>
            {
                Assert.False(ui.Menu(1));
                ui.NewCase("菜单");
                Assert.Equal("11 0000", Offered(ui, 1));
                Ui.Picture("pictemp/pictureBox1.jpg", Color.Red);
                ui.Get<PictureBox>("pictureBox1").ImageLocation = "pictemp/pictureBox1.jpg";
                Assert.Equal("11 1111", Offered(ui, 1));
                ui.Click("b_save");
                Assert.Equal("00 0111", Offered(ui, 1));
                Assert.Equal("00 0000", Offered(ui, 2));
            }, "cam.png");
        }

        static string Offered(Ui ui, int box)
        {
            Assert.True(ui.Menu(box));
            string offered = "";
            foreach (string item in new[] { "tsm_txcj", "tsm_txdr", " ", "tsmi_txsc", "tsmi_bzdb", "tsm_xjdb", "tsm_fdtx" })
            {
                offered += item == " " ? " " : ui.Get<ToolStripItem>(item).Enabled ? "1" : "0";
            }
            ui.Get<ContextMenuStrip>("contextMenuStrip1").Close();
            return offered;
        }

        [Fact]
        public void CaptureTakesTheFrameOfTheOpenVideoIntoTheBox()
        {
            Ui.Run(ui =>
            {
                ui.NewCase("采集");
                ui.Menu(3, "tsm_txcj");
                Assert.Equal("请先打开视频", ui.Messages[ui.Messages.Count - 1]);
                Assert.False(File.Exists("pictemp/pictureBox3.jpg"));

                ui.Click("b_dksp");
                Ui.Wait(300);
                ui.Menu(3, "tsm_txcj");
                ui.Click("b_dksp");
                Assert.Equal(Application.StartupPath + "/pictemp/pictureBox3.jpg", ui.Get<PictureBox>("pictureBox3").ImageLocation);
                Assert.True(Near(Color.Green, Pixel(ui.Get<PictureBox>("pictureBox3"))));
                ui.Click("b_save");
                Assert.True(File.Exists("picture/" + ui.Get<TextBox>("tb_bh").Text + "采集/pictureBox3.jpg"));
            }, "cam.png");
        }

        [Fact]
        public void ImportPutsTheChosenFileIntoTheBox()
        {
            Ui.Run(ui =>
            {
                Ui.Picture("import.png", Color.Blue);
                ui.NewCase("导入");
                ui.Answer(ui.PickFile(Ui.Dir + "import.png"));
                ui.Menu(5, "tsm_txdr");
                Assert.Equal(Application.StartupPath + "/pictemp/pictureBox5.jpg", ui.Get<PictureBox>("pictureBox5").ImageLocation);
                Assert.True(Near(Color.Blue, Pixel(ui.Get<PictureBox>("pictureBox5"))));
                ui.Click("b_save");
                Assert.True(File.Exists("picture/" + ui.Get<TextBox>("tb_bh").Text + "导入/pictureBox5.jpg"));
            }, "cam.png");
        }

        [Fact]
        public void DeleteRemovesThePictureFile()
        {
            Ui.Run(ui =>
            {
                ui.NewCase("删除");
                Ui.Picture("pictemp/pictureBox4.jpg", Color.Red);
                ui.Get<PictureBox>("pictureBox4").ImageLocation = "pictemp/pictureBox4.jpg";
                ui.Menu(4, "tsmi_txsc");
                Assert.False(File.Exists("pictemp/pictureBox4.jpg"));
                Assert.Null(ui.Get<PictureBox>("pictureBox4").Image);
            }, "cam.png");
        }

        [Fact]
        public void CompareShowsTheBoxPictureBesideTheChosenOne()
        {
            Ui.Run(ui =>
            {
                Ui.Picture("standard.png", Color.Blue);
                ui.NewCase("对比");
                Ui.Picture("pictemp/pictureBox6.jpg", Color.Red);
                ui.Get<PictureBox>("pictureBox6").ImageLocation = "pictemp/pictureBox6.jpg";
                foreach (string item in new[] { "tsmi_bzdb", "tsm_xjdb" })
                {
                    string folder = null;
                    System.Action<Form> pick = ui.PickFile(Ui.Dir + "standard.png");
                    ui.Answer(f => { folder = ui.Get<OpenFileDialog>("openFileDialog1").InitialDirectory; pick(f); });
                    ui.Menu(6, item);
                    F_db compare = ui.Window<F_db>();
                    Assert.Equal(Color.Red.ToArgb(), Pixel(compare.pictureBox1).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), Pixel(compare.pictureBox2).ToArgb());
                    compare.Close();
                    Assert.Equal(item == "tsm_xjdb" ? Path.GetFullPath("picture") : "", folder);
                }
            }, "cam.png");
        }

        [Fact]
        public void EnlargeShowsThePictureZoomed()
        {
            Ui.Run(ui =>
            {
                ui.NewCase("放大");
                Ui.Picture("pictemp/pictureBox12.jpg", Color.Red);
                ui.Get<PictureBox>("pictureBox12").ImageLocation = "pictemp/pictureBox12.jpg";
                ui.Menu(12, "tsm_fdtx");
                F_fd large = ui.Window<F_fd>();
                Assert.Equal(Color.Red.ToArgb(), Pixel(large.pictureBox1).ToArgb());
                Assert.Equal(PictureBoxSizeMode.Zoom, large.pictureBox1.SizeMode);
                large.Close();
            }, "cam.png");
        }
    }
}
