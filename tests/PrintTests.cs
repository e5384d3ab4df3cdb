/*
 * Tests printing of a saved case. Each test runs the program with a camera image, saves and
 * reopens a case, then clicks b_print with a callback that clicks the print dialog's accept
 * button. The layout comes from comboBox1's index and the picture number from numericUpDown1, both
 * set before the click. Print sends the job to a PreviewPrintController so the pages come back as
 * images, and Pictures classifies each page by sampling for strong red and blue pixels. PrintToPdf
 * instead counts new files in the user's PDF folder, polling until one appears.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZENRATRO.Tests
{
    public class PrintTests
    {
        // Shows a saved case with a red picture in box 3 and a blue one in box 11.
        static void ShowCase(Ui ui, string name)
        {
            // SaveCase's result goes straight to OpenCase along with button1, so the case shown is
            // the one just saved under name.
            ui.OpenCase(ui.SaveCase(name), "button1");
        }

        // Prints with b_print, the print dialog answered OK; a preview controller keeps the pages.
        static Image[] Print(Ui ui, int layout, int picture)
        {
            ui.Get<ComboBox>("comboBox1").SelectedIndex = layout;
            ui.Get<NumericUpDown>("numericUpDown1").Value = picture;
            // The controller is set inside the callback passed to Answer, before the accept button
            // is clicked, so the print that follows goes into pages and each PreviewPageInfo's
            // Image can be read back.
            PreviewPrintController pages = new PreviewPrintController();
            ui.Answer(f =>
            {
                ui.Get<PrintDocument>("printDocument1").PrintController = pages;
                Ui.Get<Button>(ui.Get<PrintDialog>("printDialog1"), "accept_button").PerformClick();
            });
            ui.Click("b_print");
            return pages.GetPreviewPageInfo().Select(p => p.Image).ToArray();
        }

        // Which of the two case pictures a page shows: R for the red, B for the blue one.
        static string Pictures(Image page)
        {
            // Samples every third pixel in both directions, so a picture narrower than three
            // pixels can be missed.
            Bitmap bitmap = new Bitmap(page);
            string found = "";
            for (int x = 0; x < bitmap.Width; x += 3)
            {
                for (int y = 0; y < bitmap.Height; y += 3)
                {
                    Color c = bitmap.GetPixel(x, y);
                    // Red means R above 200 with G and B below 50, and the blue test mirrors it;
                    // the Contains checks add each letter at most once.
                    found += c.R > 200 && c.G < 50 && c.B < 50 && !found.Contains("R") ? "R" : "";
                    found += c.B > 200 && c.R < 50 && c.G < 50 && !found.Contains("B") ? "B" : "";
                }
            }
            // Sorting makes the result independent of scan order, e.g. blue found before red still
            // gives BR, and a page with neither colour gives an empty string.
            return new string(found.OrderBy(ch => ch).ToArray());
        }

        static readonly string Pdf = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// Returns 0 while the folder does not exist, so the first PDF still counts as an increase
        /// of 1.
        /// </summary>
        static int Printed()
        {
            return Directory.Exists(Pdf) ? Directory.GetFiles(Pdf).Length : 0;
        }

        // Prints with b_print, the print dialog answered OK, and waits for the PDF of the printer.
        static int PrintToPdf(Ui ui)
        {
            int before = Printed();
            ui.Answer(f => Ui.Get<Button>(ui.Get<PrintDialog>("printDialog1"), "accept_button").PerformClick());
            ui.Click("b_print");
            // Waits up to 300 times, stopping as soon as the file count changes; the difference is
            // 0 if nothing arrived, and the tests expect exactly 1.
            for (int i = 0; i < 300 && Printed() == before; i++)
            {
                Ui.Wait(100);
            }
            return Printed() - before;
        }

        /// <summary>
        /// Prints to PDF, previews with button16 under layout 8, then prints to PDF again, so
        /// neither job is allowed to disturb the other.
        /// </summary>
        [Fact]
        public void PrintAndPreviewInOneStartEachDoTheirJob()
        {
            Ui.Run(ui =>
            {
                ShowCase(ui, "打印");
                Assert.Equal(1, PrintToPdf(ui));
                ui.Get<ComboBox>("comboBox1").SelectedIndex = 8;
                PreviewPageInfo[] shown = null;
                ui.Answer(f =>
                {
                    PrintPreviewControl preview = ((PrintPreviewDialog)f).PrintPreviewControl;
                    // GeneratePreview is non-public and is invoked through reflection so the pages
                    // exist before page_infos is read and the dialog is closed.
                    typeof(PrintPreviewControl).GetMethod("GeneratePreview", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, null);
                    shown = Ui.Get<PreviewPageInfo[]>(preview, "page_infos");
                    f.Close();
                });
                ui.Get<Button>("button16").PerformClick();
                Assert.Equal(2, shown.Length);
                Assert.Equal(1, PrintToPdf(ui));
            }, "cam.png");
        }

        /// <summary>
        /// Layouts 8 and 9 give two pages, pictures first and then a page with neither colour.
        /// Layout 8 runs twice to show nothing carries over between jobs. With picture 1, layout 9
        /// shows both pictures, layout 8 only the red one, and layout 7 gives a single page.
        /// </summary>
        [Fact]
        public void TwoPageLayoutsPrintThePicturesThenTheTableEveryJob()
        {
            Ui.Run(ui =>
            {
                ShowCase(ui, "两页");
                Assert.Equal(new[] { "R", "" }, Print(ui, 8, 1).Select(Pictures));
                Assert.Equal(new[] { "R", "" }, Print(ui, 8, 1).Select(Pictures));
                Assert.Equal(new[] { "BR", "" }, Print(ui, 9, 1).Select(Pictures));
                Assert.Single(Print(ui, 7, 1));
            }, "cam.png");
        }

        /// <summary>
        /// Layouts 0 and 5 each print one page holding the chosen picture: 3 gives red, 11 gives
        /// blue and 1 gives neither colour.
        /// </summary>
        [Fact]
        public void SinglePictureLayoutsPrintTheChosenPicture()
        {
            Ui.Run(ui =>
            {
                ShowCase(ui, "单图");
                foreach (int layout in new[] { 0, 5 })
                {
                    Assert.Equal("R", Pictures(Print(ui, layout, 3).Single()));
                    Assert.Equal("B", Pictures(Print(ui, layout, 11).Single()));
                    Assert.Equal("", Pictures(Print(ui, layout, 1).Single()));
                }
            }, "cam.png");
        }
    }
}
