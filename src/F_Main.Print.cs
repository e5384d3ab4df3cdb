/*
 * Draws the printed report for the case shown on the form. BlPrint lays out a header with an
 * optional logo, the title and the patient details, then one of ten page layouts picked by its bz
 * argument. The layouts are built from the picture boxes, two numbered finding lists, a findings
 * table read from u_bl_xxbx, and a footer taken from settings. BeginPrint copies the chosen layout
 * and picture number into li_dyms and li_dytp. Each PrintPage call renders BlPrint onto a white
 * 100 dpi bitmap of the page and copies it to the printer. Layouts 8 and 9 fill two pages, tracked
 * through li_yh and HasMorePages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Drawing.Imaging;

using System.Drawing.Printing;
using System.Data.OleDb;

using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using System.IO;
using AForge.Controls;
namespace ZENRATRO
{
    public partial class F_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws one page of the report onto e.Graphics, and bz selects the layout. Layouts 0, 1,
        /// 2, 6 and 7 show pictures and two numbered lists of six entries. Layouts 3, 4 and 5 show
        /// pictures and the findings table. Layouts 8 and 9 put the pictures on one page and the
        /// table on the next, using li_yh to know which page this call draws. Every step places its
        /// text by moving the one rectangle rec, so each block starts where the one before left it.
        /// Reordering steps shifts everything after them. A bz with no branch leaves only the
        /// header on the page.
        /// </summary>
        private void BlPrint(System.Drawing.Printing.PrintPageEventArgs e, int bz)
        {
            //大标题
            Font bgFont = new Font("楷体_GB2312", 16, FontStyle.Bold);
            // Body text and headings share the 10-point size. The heights measured from these
            // fonts below become the line steps for the whole page, so changing a font here moves
            // every block.
            Font tsFont = new Font("宋体", 10, FontStyle.Regular);
            Font tsFont_Bold = new Font("宋体", 10, FontStyle.Bold);
            Pen pen2 = new Pen(Brushes.Black, 2);
            // startX, rightX and bottomY are page edges in the drawing's units. lineh, lineh1 and
            // lineh2 are the line heights of the title, body and heading fonts. On the 100 dpi
            // bitmap that PrintPage passes in, one unit is a hundredth of an inch, which is the
            // same unit as MarginBounds.
            float startX, startY, rightX, bottomY, width, lineh, lineh1,lineh2;
            // A PrintPage Graphics has its origin at the printer's hard margin, not at the paper
            // edge. Subtracting the hard margin puts the text at MarginBounds on paper. Example:
            // Left 100, HardMarginX 18 and Right 750 give startX 82 and width 650.
            startX = e.MarginBounds.Left - e.PageSettings.HardMarginX;
            startY = e.MarginBounds.Top - e.PageSettings.HardMarginY;
            rightX = e.MarginBounds.Right - e.PageSettings.HardMarginX;
            // Only layout 3 reads bottomY; it uses it to push its footer down toward the bottom
            // margin.
            bottomY = e.MarginBounds.Bottom - e.PageSettings.HardMarginY;
            width = rightX - startX;
            // GetHeight takes its resolution from the Graphics it is given, so these heights fit
            // the surface actually being drawn. At 100 dpi a 10-point font has an em of 10/72
            // inch, about 13.9 units, and the returned line height adds the font's own spacing to
            // that.
            lineh = bgFont.GetHeight(e.Graphics);
            lineh1 = tsFont.GetHeight(e.Graphics);
            lineh2 = tsFont_Bold.GetHeight(e.Graphics);

            // _format starts out centring text horizontally. The table code later changes both of
            // its alignments, so every step that needs a particular alignment sets it again just
            // before drawing instead of relying on what an earlier step left behind.
            StringFormat _format = new StringFormat();
            _format.Alignment = StringAlignment.Center;

            #region  打印

            // rec starts as a full-width strip, one title line high, at the top margin. From here
            // on its X, Y, Width and Height are reassigned step by step, and each block reads the
            // position that the block before it left.
            RectangleF rec = new RectangleF(startX, startY, width, lineh);

            //标题
            if(System.IO.File.Exists(Properties.Settings.Default.gstb))
            {
                // A logo file named by the gstb setting is drawn in a box moved 80 units (0.8 inch
                // on the 100 dpi page) above the title strip. The box is three title lines high
                // and is stretched over the full text width. When no such file exists, the title
                // is drawn on its own.
                rec.Y = rec.Y - 80;
                rec.Height = rec.Height * 3;
                // Image.FromFile keeps the file open for as long as the image lives. Disposing it
                // right after drawing frees both the file and the bitmap memory on every printed
                // page.
                using (Image logo = Image.FromFile(Properties.Settings.Default.gstb))
                {
                    e.Graphics.DrawImage(logo, rec);
                }
                // Undoing the shift and the tripling returns rec to the title strip. The title and
                // everything below it therefore keep the same position whether or not a logo was
                // drawn.
                rec.Y = rec.Y + 80;
                rec.Height = rec.Height / 3;
            }
            
            // The title from the bgbt setting is centred in the title strip by _format and clipped
            // to that strip.
            e.Graphics.DrawString(Properties.Settings.Default.bgbt, bgFont, Brushes.Black, rec, _format);

            // Moves below the title, switches rec to the body line height, and then skips one more
            // body line. This leaves a blank line between the title and the patient details.
            rec.Y = rec.Y + rec.Height;
            rec.Height = lineh1;
            rec.Y = rec.Y + lineh1;

            // The single radio button decides the printed sex: checked gives 男, and anything else
            // gives 女, so a pair with neither set prints 女.
            string xb = rb_nan.Checked?"男":"女";
            // Number, name, sex and age are joined on one line, separated by fixed runs of spaces.
            // Long values push the later fields right. Text past the strip width wraps onto a
            // second line, which falls outside the one-line-high box and is clipped.
            e.Graphics.DrawString("编号:" + tb_bh.Text + "        姓名:" + tb_xm.Text + "        性别:" + xb + "        年龄:" + mtb_nl.Text, tsFont, Brushes.Black, rec);
            rec.Y = rec.Y + lineh1;
            // The next line is split in two: the address gets the left two thirds of the width and
            // the phone starts right after it. With width 650 the address box is 433.3 wide, and
            // the phone text begins 433.3 units to the right of startX.
            rec.Width = rec.Width * 2 / 3;
            e.Graphics.DrawString("地址:" + tb_dz.Text, tsFont, Brushes.Black, rec);
            rec.X = rec.X + rec.Width;
            e.Graphics.DrawString("    电话:" + tb_dh.Text, tsFont, Brushes.Black, rec);
            // Restores the full width at the left edge before drawing the 2-unit rule under the
            // details line. The rule's Y is the bottom of that line.
            rec.X = startX;
            rec.Width = width;
            e.Graphics.DrawLine(pen2, rec.X, rec.Y + rec.Height, rec.Right, rec.Y + rec.Height);
            // Every layout begins 3 units below the rule, with rec at full width and one body line
            // high.
            rec.Y = rec.Y + rec.Height + 3;

            #region 不同类型报告
            // ban is the extra gap added after each row of the two-column numbered lists. Each
            // list layout sets its own value, from 0.1 to 1.2 body lines, so that the lists fill
            // its page.
            float ban = 0;
            #region
            // Layout 0 puts one large picture chosen by li_dytp on a single page, followed by the
            // two numbered lists and the footer.
            if (bz == 0)
            {

                #region 横版带血象图

                // The picture box keeps the full text width and takes a height of two thirds of
                // (width - 20). With width 650 that is 630 / 3 * 2 = 420, so the picture is drawn
                // 650 by 420 and stretched to fill that box whatever its own aspect.
                rec.Height = (width - 20) / 3 * 2;
                // li_dytp, read from the numeric field in BeginPrint, picks one of pictureBox1 to
                // pictureBox12. Any other number, or an empty picture box, draws nothing. The
                // space below still advances by the same height, which leaves a blank area.
                if (li_dytp == 1)
                {
                    if (pictureBox1.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox1.Image, rec);
                    }
                }
                else if (li_dytp == 2)
                {
                    if (pictureBox2.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox2.Image, rec);
                    }

                }
                else if (li_dytp == 3)
                {
                    if (pictureBox3.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox3.Image, rec);
                    }

                }
                else if (li_dytp == 4)
                {
                    if (pictureBox4.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox4.Image, rec);
                    }

                }
                else if (li_dytp == 5)
                {
                    if (pictureBox5.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox5.Image, rec);
                    }

                }
                else if (li_dytp == 6)
                {
                    if (pictureBox6.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox6.Image, rec);
                    }

                }
                else if (li_dytp == 7)
                {
                    if (pictureBox7.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox7.Image, rec);
                    }
                }
                else if (li_dytp == 8)
                {
                    if (pictureBox8.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox8.Image, rec);
                    }

                }
                else if (li_dytp == 9)
                {
                    if (pictureBox9.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox9.Image, rec);
                    }

                }
                else if (li_dytp == 10)
                {
                    if (pictureBox10.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox10.Image, rec);
                    }

                }
                else if (li_dytp == 11)
                {
                    if (pictureBox11.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox11.Image, rec);
                    }

                }
                else if (li_dytp == 12)
                {
                    if (pictureBox12.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox12.Image, rec);
                    }
                }
                // Steps past the picture with a 3-unit gap. X is reset because the list headings
                // start at the left margin.
                rec.Y = rec.Y + rec.Height + 3;
                rec.X = startX;



                ban = 0.2f * lineh1;
                rec.Width = width;
                rec.Height = lineh2;
                // The heading uses the bold font's height, and then rec drops to body height for
                // the entries. Each entry box is (width - 10) / 2 wide: with width 650, two boxes
                // of 320 plus the 10-unit gap fill the 650 exactly.
                e.Graphics.DrawString("镜下表现：", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Width = (width - 10) / 2;
                // Exactly six entries are printed, in three rows of two. An even index draws in
                // the left column and then moves right by the box width plus 10. An odd index
                // returns to startX and drops by one line plus ban. Because the last index, 5, is
                // odd, the loop always ends at the left margin one row below its last row.
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    // Items past the sixth in the list box are not printed. When the list has
                    // fewer items, the remaining entries still print their number with nothing
                    // after it, such as 4., so the block keeps its height and its numbering.
                    if (listBoxJxbx.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxJxbx.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                // The second heading lands where the first list ended. rec still has the half
                // width set for the entries, which is wide enough for the short heading, and the
                // same box width then serves the second list's entries.
                rec.Height = lineh2;
                e.Graphics.DrawString("提示与评估;", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                // Repeats the same six-entry, two-column walk over listBoxTspg, with the same
                // numbering and the same blank-number rule for absent items.
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxTspg.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxTspg.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }
                // Returns to the full width and heading height for the footer. A 2-unit rule is
                // drawn across the text width, and the bgyj setting is drawn left-aligned with the
                // top of its box sitting on that rule.
                rec.Height = lineh2;
                rec.Width = width;

                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                // This layout fits on one page, so setting false ends the job after this call.
                e.HasMorePages = false;
                // The three fonts are disposed inside each branch rather than once at the end of
                // the method. A new branch must therefore dispose them itself before leaving.
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();

                #endregion

            }
            #endregion
            else if (bz == 1)
            {
                #region 横版无血象图
                // Layout 1 draws one row of three pictures, from pictureBox1 to pictureBox3. Each
                // box is (width - 20) / 3 wide and (width - 20) / 4 high. With width 650 that is
                // 210 by 157.5, and three boxes plus two 10-unit gaps span 630 + 20 = 650.
                rec.Height = (width - 20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                // Each step to the right adds the box width and a 10-unit gap. An empty picture
                // box leaves its slot blank but keeps the other pictures in place.
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                // Goes back to the left margin, 3 units below the picture row, for the lists.
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 3;

                // With only one picture row, the lists get a wider row gap: each list row takes
                // 2.2 body lines here, instead of the 1.2 used in layout 0.
                ban = 1.2f * lineh1;
                rec.Width = width;
                rec.Height = lineh2;
                e.Graphics.DrawString("镜下表现：", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Width = (width - 10) / 2;
                // Both list walks here behave as in layout 0; only the row gap set in ban differs.
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxJxbx.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxJxbx.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                e.Graphics.DrawString("提示与评估;", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxTspg.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxTspg.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                rec.Width = width;

                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();

                #endregion
            }
            else if (bz == 2)
            {
                #region 竖版无血象图

                // Layout 2 draws two rows of three pictures, pictureBox1 to pictureBox6, using the
                // same 210 by 157.5 boxes at width 650 with 10 units between rows. The lists and
                // footer follow as in layout 0.
                rec.Height = (width-20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                rec.X = startX;
                // The first row moves down by the box height plus 10. The last row ends with a
                // 3-unit gap, as every picture grid in this method does.
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox4.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox4.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox5.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox5.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox6.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox6.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 3;

                // Half a body line between list rows: more than in layout 0 and less than in
                // layout 1, to fit around the taller picture block.
                ban = 0.5f * lineh1;
                rec.Width = width;
                rec.Height = lineh2;
                e.Graphics.DrawString("镜下表现：", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Width = (width - 10) / 2;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxJxbx.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxJxbx.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                e.Graphics.DrawString("提示与评估;", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxTspg.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxTspg.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                rec.Width = width;

                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();

                #endregion
            }
            else if (bz == 5)
            {
                #region   总结竖版带血象图
                // Layout 5 fits on one page: a numbered heading, one picture picked by li_dytp,
                // the findings table from u_bl_xxbx, the health grade line and the footer.
                rec.Height = lineh2;
                e.Graphics.DrawString("1. 血象显示:", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                // The picture box is two fifths of the width high and 4:3 wide, centred
                // horizontally. With width 650 the height is 260 and the width is 260 / 3 * 4 =
                // 346.7. X then moves right by (650 - 346.7) / 2 = 151.7.
                rec.Height = width/5*2;
                rec.Width = rec.Height / 3 * 4;
                rec.X = rec.X + (width - rec.Width) / 2;
                // As in layout 0, li_dytp picks one of pictureBox1 to pictureBox12. Any other
                // value, or an empty box, leaves the centred area blank.
                if (li_dytp == 1)
                {
                    if (pictureBox1.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox1.Image, rec);
                    }
                }
                else if (li_dytp == 2)
                {
                    if (pictureBox2.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox2.Image, rec);
                    }

                }
                else if (li_dytp == 3)
                {
                    if (pictureBox3.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox3.Image, rec);
                    }

                }
                else if (li_dytp == 4)
                {
                    if (pictureBox4.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox4.Image, rec);
                    }

                }
                else if (li_dytp == 5)
                {
                    if (pictureBox5.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox5.Image, rec);
                    }

                }
                else if (li_dytp == 6)
                {
                    if (pictureBox6.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox6.Image, rec);
                    }

                }
                else if (li_dytp == 7)
                {
                    if (pictureBox7.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox7.Image, rec);
                    }
                }
                else if (li_dytp == 8)
                {
                    if (pictureBox8.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox8.Image, rec);
                    }

                }
                else if (li_dytp == 9)
                {
                    if (pictureBox9.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox9.Image, rec);
                    }

                }
                else if (li_dytp == 10)
                {
                    if (pictureBox10.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox10.Image, rec);
                    }

                }
                else if (li_dytp == 11)
                {
                    if (pictureBox11.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox11.Image, rec);
                    }

                }
                else if (li_dytp == 12)
                {
                    if (pictureBox12.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox12.Image, rec);
                    }
                }
                // Resets X, which the centring moved, before drawing the table.
                rec.Y = rec.Y + rec.Height + 3;
                rec.X = startX;

                ban = 0.2f * lineh1;
                // The table, including its heading, is drawn only when u_bl_xxbx holds rows. With
                // no rows, the grade line follows the picture directly.
                if (u_bl_xxbx.Count > 0)
                {
                    // 表格中字体
                    Font xxb_Font = new Font("宋体", 8, FontStyle.Regular);
                    // Uses 8-point fonts for the cells. lh is the table's row height, one body
                    // line here, and every border length below is a multiple of it.
                    Font xxb_Font_Bold = new Font("宋体", 8, FontStyle.Bold);
                    float lh = lineh1;
                    if (bz == 3) lh *= 1.2f;

                    // Adds a 2-unit gap, draws the numbered table heading, and then a full-width
                    // top border at the heading's bottom. Ttop keeps that Y as the table's top
                    // edge for every border drawn later.
                    rec.Y = rec.Y + 2;
                    rec.Height = lineh2;
                    rec.Width = width;
                    e.Graphics.DrawString("2. 血象表现与临床意义", tsFont_Bold, Brushes.Black, rec);
                    rec.Y += rec.Height;

                    rec.Height = lineh1;
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Top, rec.X + rec.Width, rec.Top);
                    float Ttop = rec.Top;

                    // 表格 外框
                    e.Graphics.DrawLine(Pens.Black, startX, Ttop, startX, Ttop + (u_bl_xxbx.Count + 2) * lh);
                    // Rows are split by bz_hxgx: 0 goes to the first group, labelled 活血, and 1
                    // goes to the second, labelled 干血. The border lengths use u_bl_xxbx.Count, the
                    // total of all rows, while the group cells use these two counts.
                    zenratroDataSet.u_bl_xxbxRow[] row_ch = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0");
                    zenratroDataSet.u_bl_xxbxRow[] row_gx = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx = 1");
                    // The 30-wide group-label cell for the first group starts at Ttop. It spans
                    // the two header rows plus one row per record in the group, so its label is
                    // centred over that whole height. For example, 4 rows give (4 + 2) * lh.
                    rec.Height = (row_ch.Length + 2) * lh;
                    rec.Width = 30;
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;

                    // The label is drawn only when the group has rows. The vertical line at its
                    // right edge is drawn every time, from below the header down to the table's
                    // bottom.
                    if (row_ch.Length > 0)
                        e.Graphics.DrawString("活\n血", tsFont_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop + 2 * lh, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    // The item column header is 80 wide and two rows high, centred both ways. Its
                    // right border runs the full table height, starting at Ttop.
                    rec.Height = 2 * lh;
                    rec.Width = 80;
                    e.Graphics.DrawString("项   目", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    // The description column takes whatever is left between the item column and
                    // the 90 units kept for the grade columns at the right. With width 650 that is
                    // 650 - 30 - 80 - 90 = 450.
                    rec.Width = rightX - rec.X - 90;
                    e.Graphics.DrawString("血象表现与临床意义", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Width = 90;
                    rec.Height = lh;
                    // The assessment header covers all three grade columns in one row and is
                    // aligned to the bottom of its cell. The line under it separates it from the
                    // three grade labels.
                    _format.LineAlignment = StringAlignment.Far;
                    e.Graphics.DrawString("健康评估", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right, rec.Bottom);

                    // The second header row has three 30-wide cells, 轻, 中 and 重, that fill the 90
                    // units. The borders between them start at this row rather than at Ttop, so
                    // the assessment header above stays one merged cell. The last cell's right
                    // border is the table's outer edge and starts at Ttop.
                    rec.Y += rec.Height;
                    rec.Width = 30;
                    e.Graphics.DrawString("轻", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("中", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("重", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (2 + u_bl_xxbx.Count) * lh);
                    // This line closes the header at Ttop + 2 * lh, across the full table width.
                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right, rec.Bottom);

                    // Data rows begin directly below the two header rows, one lh each.
                    rec.Y += rec.Height;
                    // Item names are collected in the order they first appear, skipping repeats.
                    // Rows that share an xm are therefore drawn together as one block under a
                    // single item cell.
                    List<string> list_ch = new List<string>();

                    if (row_ch.Length > 0)
                    {
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_ch)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            // Each item's rows are fetched with a DataTable filter expression.
                            // Doubling single quotes is how that expression syntax writes a quote
                            // inside a string literal, so a name containing an apostrophe still
                            // matches.
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0 and xm='" + Li.Replace("'", "''") + "'");
                            // The item cell is as tall as all of its rows together and centres the
                            // name vertically across them, giving one merged cell per item. rec
                            // then drops back to one row height.
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                // The description cell spans from the item column to 90 units
                                // before the right edge. Its text is aligned to the left and to
                                // the bottom of its row.
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                // Below the group's last record, the rule starts at startX and
                                // crosses the group-label column, which closes that cell. Below
                                // every other record it starts at the description column, so the
                                // item and group cells stay merged. rec.Right + 90 reaches the
                                // table's right edge.
                                if (row_ch[row_ch.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                // bz_1, bz_2 and bz_3 tick the 轻, 中 and 重 columns. A value of 1
                                // prints a tick and any other value leaves the cell blank, so more
                                // than one column can be ticked on the same row.
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            // After an item's rows, a rule from the item column to the right edge
                            // closes the merged item cell. rec.Top here is already the bottom of
                            // the item's last row, and rec.Right is the right edge of the last
                            // grade cell.
                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    if (row_gx.Length > 0)
                    {
                        // The second group starts wherever the first one ended. Its label cell
                        // covers only its own rows, because the header height was already counted
                        // in the first group's label cell.
                        rec.X = startX;
                        rec.Height = row_gx.Length * lh;
                        rec.Width = 30;
                        _format.Alignment = StringAlignment.Center;
                        _format.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString("干\n血", tsFont_Bold, Brushes.Black, rec, _format);

                        // The name list is reused, and clearing it first keeps names from the
                        // first group out of this one. An item name present in both groups is
                        // therefore drawn once in each group, with only that group's rows.
                        list_ch.Clear();
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_gx)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=1 and xm='" + Li.Replace("'", "''") + "'");
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                if (row_gx[row_gx.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                _format.LineAlignment = StringAlignment.Far;
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    // The table fonts are disposed once both groups are drawn.
                    xxb_Font.Dispose();
                    xxb_Font_Bold.Dispose();
                }
                rec.X = startX;
                rec.Width = width;
                rec.Y += 3;
                // The grade line prints the grade from comboBox2, followed by a fixed legend of
                // the five grades. An empty combo box prints the legend with no grade in front of
                // it.
                e.Graphics.DrawString("3. 健康程度： " + comboBox2.Text + "  级。（0级—健康，Ⅰ级—轻，Ⅱ级—中，Ⅲ级—偏重，Ⅳ—重）", tsFont, Brushes.Black, rec);
                rec.Y += rec.Height;
                // The 2-unit rule sits at the grade line's bottom. The footer text then starts 5
                // units below it, in a box 1.2 body lines high.
                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                _format.Alignment = StringAlignment.Center;
                _format.LineAlignment = StringAlignment.Center;
                rec.Y += 5;
                rec.Height = lineh1*1.2f;
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont,Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                #endregion
            }
            else if (bz == 3)
            {
                #region   总结竖版不带血象图
                // Layout 3 draws the numbered heading, one row of three pictures, the findings
                // table with taller rows, the grade line, and a footer pushed down toward the
                // bottom margin.
                rec.Height = lineh2;
                e.Graphics.DrawString("1. 血象显示:", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Height = (width - 20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                rec.X = startX;

                rec.Y = rec.Y + rec.Height + 3;

                ban = 1.2f * lineh1;
                if (u_bl_xxbx.Count > 0)
                {
                    // 表格中字体
                    Font xxb_Font = new Font("宋体", 8, FontStyle.Regular);
                    Font xxb_Font_Bold = new Font("宋体", 8, FontStyle.Bold);
                    float lh = lineh1;
                    // In this layout bz is 3, so the table rows are 1.2 body lines high. With a
                    // lineh1 of 16 units, each row takes 19.2.
                    if (bz == 3) lh *= 1.2f;

                    rec.Y = rec.Y + 2;
                    rec.Height = lineh2;
                    rec.Width = width;
                    e.Graphics.DrawString("2. 血象表现与临床意义", tsFont_Bold, Brushes.Black, rec);
                    rec.Y += rec.Height;

                    rec.Height = lineh1;
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Top, rec.X + rec.Width, rec.Top);
                    float Ttop = rec.Top;

                    // 表格 外框
                    e.Graphics.DrawLine(Pens.Black, startX, Ttop, startX, Ttop + (u_bl_xxbx.Count + 2) * lh);
                    zenratroDataSet.u_bl_xxbxRow[] row_ch = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0");
                    zenratroDataSet.u_bl_xxbxRow[] row_gx = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx = 1");
                    rec.Height = (row_ch.Length + 2) * lh;
                    rec.Width = 30;
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;

                    if (row_ch.Length > 0)
                        e.Graphics.DrawString("活\n血", tsFont_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop + 2 * lh, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Height = 2 * lh;
                    rec.Width = 80;
                    e.Graphics.DrawString("项   目", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Width = rightX - rec.X - 90;
                    e.Graphics.DrawString("血象表现与临床意义", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Width = 90;
                    rec.Height = lh;
                    _format.LineAlignment = StringAlignment.Far;
                    e.Graphics.DrawString("健康评估", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right, rec.Bottom);

                    rec.Y += rec.Height;
                    rec.Width = 30;
                    e.Graphics.DrawString("轻", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("中", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("重", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (2 + u_bl_xxbx.Count) * lh);
                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right, rec.Bottom);

                    rec.Y += rec.Height;
                    List<string> list_ch = new List<string>();

                    if (row_ch.Length > 0)
                    {
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_ch)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0 and xm='" + Li.Replace("'", "''") + "'");
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                if (row_ch[row_ch.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    if (row_gx.Length > 0)
                    {
                        rec.X = startX;
                        rec.Height = row_gx.Length * lh;
                        rec.Width = 30;
                        _format.Alignment = StringAlignment.Center;
                        _format.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString("干\n血", tsFont_Bold, Brushes.Black, rec, _format);

                        list_ch.Clear();
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_gx)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=1 and xm='" + Li.Replace("'", "''") + "'");
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                if (row_gx[row_gx.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                _format.LineAlignment = StringAlignment.Far;
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    xxb_Font.Dispose();
                    xxb_Font_Bold.Dispose();
                }
                rec.X = startX;
                rec.Width = width;
                rec.Y += 3;
                e.Graphics.DrawString("3. 健康程度： " + comboBox2.Text + "  级。（0级—健康，Ⅰ级—轻，Ⅱ级—中，Ⅲ级—偏重，Ⅳ—重）", tsFont, Brushes.Black, rec);
                rec.Y += rec.Height;

                // When space remains, the footer block is pushed down so that it ends near the
                // bottom margin, placing the rule at bottomY - 2 * lineh1 - 3. Example: bottomY
                // 1000, lineh1 16 and rec.Y 700 leave a gap of 255. rec.Y becomes 955, the rule
                // sits at 965, and the 19.2-high footer ends at 989.2. If the content already
                // reaches past that point, the footer simply follows it 10 units lower.
                if ((bottomY - 2 * lineh1 - 13 - rec.Y) > 0)
                {
                    rec.Y += (bottomY - 2 * lineh1 - 13 - rec.Y);
                }
                rec.Y += 10;
                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                _format.Alignment = StringAlignment.Center;
                _format.LineAlignment = StringAlignment.Center;
                rec.Y += 5;
                rec.Height = lineh1*1.2f;
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                #endregion
            }
            else if (bz == 4)
            {
                #region   总结竖版带血象图2
                // Layout 4 fits on one page: two rows of three pictures, pictureBox1 to
                // pictureBox6, then the findings table with one-body-line rows, the grade line and
                // the footer.
                rec.Height = lineh2;
                e.Graphics.DrawString("1. 血象显示:", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Height = (width - 20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox4.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox4.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox5.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox5.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox6.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox6.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 3;

                ban = 0.5f * lineh1;
                if (u_bl_xxbx.Count > 0)
                {
                    // 表格中字体
                    Font xxb_Font = new Font("宋体", 8, FontStyle.Regular);
                    Font xxb_Font_Bold = new Font("宋体", 8, FontStyle.Bold);
                    float lh = lineh1;
                    if (bz == 3) lh *= 1.2f;

                    rec.Y = rec.Y + 2;
                    rec.Height = lineh2;
                    rec.Width = width;
                    e.Graphics.DrawString("2. 血象表现与临床意义", tsFont_Bold, Brushes.Black, rec);
                    rec.Y += rec.Height;

                    rec.Height = lineh1;
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Top, rec.X + rec.Width, rec.Top);
                    float Ttop = rec.Top;

                    // 表格 外框
                    e.Graphics.DrawLine(Pens.Black, startX, Ttop, startX, Ttop + (u_bl_xxbx.Count + 2) * lh);
                    zenratroDataSet.u_bl_xxbxRow[] row_ch = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0");
                    zenratroDataSet.u_bl_xxbxRow[] row_gx = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx = 1");
                    rec.Height = (row_ch.Length + 2) * lh;
                    rec.Width = 30;
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;

                    if (row_ch.Length > 0)
                        e.Graphics.DrawString("活\n血", tsFont_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop + 2 * lh, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Height = 2 * lh;
                    rec.Width = 80;
                    e.Graphics.DrawString("项   目", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Width = rightX - rec.X - 90;
                    e.Graphics.DrawString("血象表现与临床意义", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                    rec.X = rec.X + rec.Width;
                    rec.Width = 90;
                    rec.Height = lh;
                    _format.LineAlignment = StringAlignment.Far;
                    e.Graphics.DrawString("健康评估", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right, rec.Bottom);

                    rec.Y += rec.Height;
                    rec.Width = 30;
                    e.Graphics.DrawString("轻", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("中", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                    rec.X += rec.Width;
                    e.Graphics.DrawString("重", xxb_Font_Bold, Brushes.Black, rec, _format);
                    e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (2 + u_bl_xxbx.Count) * lh);
                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right, rec.Bottom);

                    rec.Y += rec.Height;
                    List<string> list_ch = new List<string>();

                    if (row_ch.Length > 0)
                    {
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_ch)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0 and xm='" + Li.Replace("'", "''") + "'");
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                if (row_ch[row_ch.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    if (row_gx.Length > 0)
                    {
                        rec.X = startX;
                        rec.Height = row_gx.Length * lh;
                        rec.Width = 30;
                        _format.Alignment = StringAlignment.Center;
                        _format.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString("干\n血", tsFont_Bold, Brushes.Black, rec, _format);

                        list_ch.Clear();
                        foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_gx)
                        {
                            if (!list_ch.Contains(chrow.xm))
                            {
                                list_ch.Add(chrow.xm);
                            }
                        }
                        foreach (string Li in list_ch)
                        {
                            zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=1 and xm='" + Li.Replace("'", "''") + "'");
                            rec.Height = row_xm.Length * lh;
                            _format.LineAlignment = StringAlignment.Center;
                            rec.X = startX + 30;
                            rec.Width = 80;
                            e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                            rec.Height = lh;
                            _format.LineAlignment = StringAlignment.Far;
                            foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                            {
                                rec.X = startX + 30 + 80;
                                rec.Width = width - 30 - 80 - 90;
                                _format.Alignment = StringAlignment.Near;
                                e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                if (row_gx[row_gx.Length - 1].id == row.id)
                                {
                                    e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                }

                                rec.X += rec.Width;
                                rec.Width = 30;
                                _format.Alignment = StringAlignment.Center;
                                _format.LineAlignment = StringAlignment.Far;
                                if (row.bz_1 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_2 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                rec.X += rec.Width;
                                if (row.bz_3 == 1)
                                    e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                rec.Y += rec.Height;
                            }

                            e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                        }
                    }
                    xxb_Font.Dispose();
                    xxb_Font_Bold.Dispose();
                }
                rec.X = startX;
                rec.Width = width;
                rec.Y += 3;
                e.Graphics.DrawString("3. 健康程度： " + comboBox2.Text + "  级。（0级—健康，Ⅰ级—轻，Ⅱ级—中，Ⅲ级—偏重，Ⅳ—重）", tsFont, Brushes.Black, rec);
                rec.Y += rec.Height;
                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                _format.Alignment = StringAlignment.Center;
                _format.LineAlignment = StringAlignment.Center;
                rec.Y += 5;
                rec.Height = lineh1*1.2f;
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                #endregion
            }
            else if (bz == 6)
            {
                #region   总结横版无血象图
                // Layout 6 draws three rows of three pictures, pictureBox1 to pictureBox9,
                // followed by the two lists and the footer. With width 650 the grid is 3 * 157.5 +
                // 2 * 10 + 3 = 495.5 units tall before the lists start.
                rec.Height = (width - 20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox4.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox4.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox5.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox5.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox6.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox6.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox7.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox7.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox8.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox8.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox9.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox9.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 3;

                // Uses a half-line gap between list rows, as layout 2 does.
                ban = 0.5f * lineh1;
                rec.Width = width;
                rec.Height = lineh2;
                e.Graphics.DrawString("镜下表现：", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Width = (width - 10) / 2;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxJxbx.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxJxbx.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                e.Graphics.DrawString("提示与评估;", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxTspg.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxTspg.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                rec.Width = width;

                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                #endregion
            }
            else if (bz == 7)
            {
                #region   竖版带十二幅血象图
                // Layout 7 draws four rows of three pictures, pictureBox1 to pictureBox12, then
                // the lists and footer. At width 650 the grid alone takes 4 * 157.5 + 3 * 10 + 3 =
                // 663 units, so the lists get the tightest row gap.
                rec.Height = (width - 20) / 4;
                rec.Width = (width - 20) / 3;
                if (pictureBox1.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox1.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox2.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox2.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox3.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox3.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox4.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox4.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox5.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox5.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox6.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox6.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox7.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox7.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox8.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox8.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox9.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox9.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 10;

                if (pictureBox10.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox10.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox11.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox11.Image, rec);
                }
                rec.X = rec.X + rec.Width + 10;

                if (pictureBox12.Image != null)
                {
                    e.Graphics.DrawImage(pictureBox12.Image, rec);
                }
                rec.X = startX;
                rec.Y = rec.Y + rec.Height + 3;

                // A tenth of a body line between list rows, the smallest gap in this method, to
                // leave room under the twelve pictures.
                ban = 0.1f * lineh1;
                rec.Width = width;
                rec.Height = lineh2;
                e.Graphics.DrawString("镜下表现：", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                rec.Width = (width - 10) / 2;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxJxbx.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxJxbx.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                e.Graphics.DrawString("提示与评估;", tsFont_Bold, Brushes.Black, rec);
                rec.Y = rec.Y + rec.Height;
                rec.Height = lineh1;
                for (int i = 0; i <= 5; i++)
                {
                    string Jxstr = "";
                    if (listBoxTspg.Items.Count > i)
                    {
                        Jxstr = Convert.ToString(i + 1) + "." + listBoxTspg.Items[i].ToString();
                    }
                    else
                    {
                        Jxstr = Convert.ToString(i + 1) + ".";
                    }
                    e.Graphics.DrawString(Jxstr, tsFont, Brushes.Black, rec);
                    if (i % 2 == 0)
                    {
                        rec.X = rec.X + rec.Width + 10;
                    }
                    else
                    {
                        rec.X = startX;
                        rec.Y = rec.Y + rec.Height + ban;
                    }
                }

                rec.Height = lineh2;
                rec.Width = width;

                e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                e.HasMorePages = false;
                bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                #endregion
            }
            else if (bz == 8)
            {
                #region   竖版带九幅血象图，分两页打印
                // Layout 8 is drawn across two PrintPage calls. When li_yh is 1, this call draws
                // the first page: the heading and nine pictures in three rows. Otherwise it draws
                // the second page: the findings table, grade line and footer. The header above is
                // drawn on both pages.
                if (li_yh == 1)
                {
                    rec.Height = lineh2;
                    e.Graphics.DrawString("1. 血象显示:", tsFont_Bold, Brushes.Black, rec);
                    rec.Y = rec.Y + rec.Height;
                    rec.Height = lineh1;
                    rec.Height = (width - 20) / 4;
                    rec.Width = (width - 20) / 3;
                    if (pictureBox1.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox1.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox2.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox2.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox3.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox3.Image, rec);
                    }
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 10;

                    if (pictureBox4.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox4.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox5.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox5.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox6.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox6.Image, rec);
                    }
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 10;

                    if (pictureBox7.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox7.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox8.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox8.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox9.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox9.Image, rec);
                    }
                    // Setting true makes PrintDocument call PrintPage again for another page, and
                    // setting li_yh to 2 routes that call to the second-page branch.
                    e.HasMorePages = true;
                    bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                    li_yh = 2;
                }
                else
                {
                    // On the second page the table starts below the header. rec.Height still holds
                    // the body line height set for the details line, so rec.Y moves down one body
                    // line plus 3.
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 3;

                    ban = 0.5f * lineh1;
                    if (u_bl_xxbx.Count > 0)
                    {
                        // 表格中字体
                        Font xxb_Font = new Font("宋体", 8, FontStyle.Regular);
                        // Because the table has a page to itself, it uses a 9-point bold header
                        // font and rows 1.5 body lines high. With a lineh1 of 16, each row is 24
                        // units tall.
                        Font xxb_Font_Bold = new Font("宋体", 9, FontStyle.Bold);
                        float lh = lineh1 * 1.5f;

                        rec.Y = rec.Y + 2;
                        rec.Height = lineh2;
                        rec.Width = width;
                        e.Graphics.DrawString("2. 血象表现与临床意义", tsFont_Bold, Brushes.Black, rec);
                        rec.Y += rec.Height;

                        rec.Height = lineh1;
                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Top, rec.X + rec.Width, rec.Top);
                        float Ttop = rec.Top;

                        // 表格 外框
                        e.Graphics.DrawLine(Pens.Black, startX, Ttop, startX, Ttop + (u_bl_xxbx.Count + 2) * lh);
                        zenratroDataSet.u_bl_xxbxRow[] row_ch = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0");
                        zenratroDataSet.u_bl_xxbxRow[] row_gx = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx = 1");
                        rec.Height = (row_ch.Length + 2) * lh;
                        rec.Width = 30;
                        _format.Alignment = StringAlignment.Center;
                        _format.LineAlignment = StringAlignment.Center;

                        if (row_ch.Length > 0)
                            e.Graphics.DrawString("活\n血", tsFont_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop + 2 * lh, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Height = 2 * lh;
                        rec.Width = 80;
                        e.Graphics.DrawString("项   目", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Width = rightX - rec.X - 90;
                        e.Graphics.DrawString("血象表现与临床意义", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Width = 90;
                        rec.Height = lh;
                        _format.LineAlignment = StringAlignment.Far;
                        e.Graphics.DrawString("健康评估", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right, rec.Bottom);

                        rec.Y += rec.Height;
                        rec.Width = 30;
                        e.Graphics.DrawString("轻", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                        rec.X += rec.Width;
                        e.Graphics.DrawString("中", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                        rec.X += rec.Width;
                        e.Graphics.DrawString("重", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (2 + u_bl_xxbx.Count) * lh);
                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right, rec.Bottom);

                        rec.Y += rec.Height;
                        List<string> list_ch = new List<string>();

                        if (row_ch.Length > 0)
                        {
                            foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_ch)
                            {
                                if (!list_ch.Contains(chrow.xm))
                                {
                                    list_ch.Add(chrow.xm);
                                }
                            }
                            foreach (string Li in list_ch)
                            {
                                zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0 and xm='" + Li.Replace("'", "''") + "'");
                                rec.Height = row_xm.Length * lh;
                                _format.LineAlignment = StringAlignment.Center;
                                rec.X = startX + 30;
                                rec.Width = 80;
                                e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                                rec.Height = lh;
                                _format.LineAlignment = StringAlignment.Far;
                                foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                                {
                                    rec.X = startX + 30 + 80;
                                    rec.Width = width - 30 - 80 - 90;
                                    _format.Alignment = StringAlignment.Near;
                                    e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                    if (row_ch[row_ch.Length - 1].id == row.id)
                                    {
                                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }

                                    rec.X += rec.Width;
                                    rec.Width = 30;
                                    _format.Alignment = StringAlignment.Center;
                                    if (row.bz_1 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_2 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_3 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                    rec.Y += rec.Height;
                                }

                                e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                            }
                        }
                        if (row_gx.Length > 0)
                        {
                            rec.X = startX;
                            rec.Height = row_gx.Length * lh;
                            rec.Width = 30;
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString("干\n血", tsFont_Bold, Brushes.Black, rec, _format);

                            list_ch.Clear();
                            foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_gx)
                            {
                                if (!list_ch.Contains(chrow.xm))
                                {
                                    list_ch.Add(chrow.xm);
                                }
                            }
                            foreach (string Li in list_ch)
                            {
                                zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=1 and xm='" + Li.Replace("'", "''") + "'");
                                rec.Height = row_xm.Length * lh;
                                _format.LineAlignment = StringAlignment.Center;
                                rec.X = startX + 30;
                                rec.Width = 80;
                                e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                                rec.Height = lh;
                                _format.LineAlignment = StringAlignment.Far;
                                foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                                {
                                    rec.X = startX + 30 + 80;
                                    rec.Width = width - 30 - 80 - 90;
                                    _format.Alignment = StringAlignment.Near;
                                    e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                    if (row_gx[row_gx.Length - 1].id == row.id)
                                    {
                                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }

                                    rec.X += rec.Width;
                                    rec.Width = 30;
                                    _format.Alignment = StringAlignment.Center;
                                    _format.LineAlignment = StringAlignment.Far;
                                    if (row.bz_1 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_2 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_3 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                    rec.Y += rec.Height;
                                }

                                e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                            }
                        }
                        xxb_Font.Dispose();
                        xxb_Font_Bold.Dispose();
                    }
                    rec.X = startX;
                    rec.Width = width;
                    rec.Y += 3;
                    e.Graphics.DrawString("3. 健康程度： " + comboBox2.Text + "  级。（0级—健康，Ⅰ级—轻，Ⅱ级—中，Ⅲ级—偏重，Ⅳ—重）", tsFont, Brushes.Black, rec);
                    rec.Y += rec.Height;
                    e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;
                    rec.Y += 5;
                    rec.Height = lineh1 * 1.2f;
                    e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                    // The job ends here, and li_yh returns to 1 so that the next job, or the next
                    // preview, starts again at the picture page.
                    e.HasMorePages = false;
                    bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                    li_yh = 1;
                }
                #endregion
            }
            else if (bz == 9)
            {
                #region   竖版带十二幅血象图，分两页打印
                // Layout 9 works like layout 8, except that the first page holds four rows of
                // three pictures, pictureBox1 to pictureBox12. The second page holds the same
                // table, grade line and footer.
                if (li_yh == 1)
                {
                    rec.Height = lineh2;
                    e.Graphics.DrawString("1. 血象显示:", tsFont_Bold, Brushes.Black, rec);
                    rec.Y = rec.Y + rec.Height;
                    rec.Height = lineh1;
                    rec.Height = (width - 20) / 4;
                    rec.Width = (width - 20) / 3;
                    if (pictureBox1.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox1.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox2.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox2.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox3.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox3.Image, rec);
                    }
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 10;

                    if (pictureBox4.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox4.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox5.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox5.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox6.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox6.Image, rec);
                    }
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 10;

                    if (pictureBox7.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox7.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox8.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox8.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox9.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox9.Image, rec);
                    }
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 10;

                    if (pictureBox10.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox10.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox11.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox11.Image, rec);
                    }
                    rec.X = rec.X + rec.Width + 10;

                    if (pictureBox12.Image != null)
                    {
                        e.Graphics.DrawImage(pictureBox12.Image, rec);
                    }
                    // Asks for one more page and routes it to the table branch. The fonts are
                    // disposed before returning, as on every page.
                    e.HasMorePages = true;
                    bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                    li_yh = 2;
                }
                else
                {
                    // The second page of layout 9 is built the same way as the second page of
                    // layout 8: table rows 1.5 body lines high and a 9-point bold header font.
                    rec.X = startX;
                    rec.Y = rec.Y + rec.Height + 3;

                    ban = 0.5f * lineh1;
                    if (u_bl_xxbx.Count > 0)
                    {
                        // 表格中字体
                        Font xxb_Font = new Font("宋体", 8, FontStyle.Regular);
                        Font xxb_Font_Bold = new Font("宋体", 9, FontStyle.Bold);
                        float lh = lineh1 * 1.5f;

                        rec.Y = rec.Y + 2;
                        rec.Height = lineh2;
                        rec.Width = width;
                        e.Graphics.DrawString("2. 血象表现与临床意义", tsFont_Bold, Brushes.Black, rec);
                        rec.Y += rec.Height;

                        rec.Height = lineh1;
                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Top, rec.X + rec.Width, rec.Top);
                        float Ttop = rec.Top;

                        // 表格 外框
                        e.Graphics.DrawLine(Pens.Black, startX, Ttop, startX, Ttop + (u_bl_xxbx.Count + 2) * lh);
                        zenratroDataSet.u_bl_xxbxRow[] row_ch = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0");
                        zenratroDataSet.u_bl_xxbxRow[] row_gx = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx = 1");
                        rec.Height = (row_ch.Length + 2) * lh;
                        rec.Width = 30;
                        _format.Alignment = StringAlignment.Center;
                        _format.LineAlignment = StringAlignment.Center;

                        if (row_ch.Length > 0)
                            e.Graphics.DrawString("活\n血", tsFont_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop + 2 * lh, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Height = 2 * lh;
                        rec.Width = 80;
                        e.Graphics.DrawString("项   目", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Width = rightX - rec.X - 90;
                        e.Graphics.DrawString("血象表现与临床意义", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (u_bl_xxbx.Count + 2) * lh);

                        rec.X = rec.X + rec.Width;
                        rec.Width = 90;
                        rec.Height = lh;
                        _format.LineAlignment = StringAlignment.Far;
                        e.Graphics.DrawString("健康评估", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right, rec.Bottom);

                        rec.Y += rec.Height;
                        rec.Width = 30;
                        e.Graphics.DrawString("轻", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                        rec.X += rec.Width;
                        e.Graphics.DrawString("中", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, rec.Top, rec.Right, rec.Top + (1 + u_bl_xxbx.Count) * lh);

                        rec.X += rec.Width;
                        e.Graphics.DrawString("重", xxb_Font_Bold, Brushes.Black, rec, _format);
                        e.Graphics.DrawLine(Pens.Black, rec.Right, Ttop, rec.Right, Ttop + (2 + u_bl_xxbx.Count) * lh);
                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right, rec.Bottom);

                        rec.Y += rec.Height;
                        List<string> list_ch = new List<string>();

                        if (row_ch.Length > 0)
                        {
                            foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_ch)
                            {
                                if (!list_ch.Contains(chrow.xm))
                                {
                                    list_ch.Add(chrow.xm);
                                }
                            }
                            foreach (string Li in list_ch)
                            {
                                zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=0 and xm='" + Li.Replace("'", "''") + "'");
                                rec.Height = row_xm.Length * lh;
                                _format.LineAlignment = StringAlignment.Center;
                                rec.X = startX + 30;
                                rec.Width = 80;
                                e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                                rec.Height = lh;
                                _format.LineAlignment = StringAlignment.Far;
                                foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                                {
                                    rec.X = startX + 30 + 80;
                                    rec.Width = width - 30 - 80 - 90;
                                    _format.Alignment = StringAlignment.Near;
                                    e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                    if (row_ch[row_ch.Length - 1].id == row.id)
                                    {
                                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }

                                    rec.X += rec.Width;
                                    rec.Width = 30;
                                    _format.Alignment = StringAlignment.Center;
                                    if (row.bz_1 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_2 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_3 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                    rec.Y += rec.Height;
                                }

                                e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                            }
                        }
                        if (row_gx.Length > 0)
                        {
                            rec.X = startX;
                            rec.Height = row_gx.Length * lh;
                            rec.Width = 30;
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString("干\n血", tsFont_Bold, Brushes.Black, rec, _format);

                            list_ch.Clear();
                            foreach (zenratroDataSet.u_bl_xxbxRow chrow in row_gx)
                            {
                                if (!list_ch.Contains(chrow.xm))
                                {
                                    list_ch.Add(chrow.xm);
                                }
                            }
                            foreach (string Li in list_ch)
                            {
                                zenratroDataSet.u_bl_xxbxRow[] row_xm = (zenratroDataSet.u_bl_xxbxRow[])u_bl_xxbx.Select("bz_hxgx=1 and xm='" + Li.Replace("'", "''") + "'");
                                rec.Height = row_xm.Length * lh;
                                _format.LineAlignment = StringAlignment.Center;
                                rec.X = startX + 30;
                                rec.Width = 80;
                                e.Graphics.DrawString(Li, xxb_Font, Brushes.Black, rec, _format);

                                rec.Height = lh;
                                _format.LineAlignment = StringAlignment.Far;
                                foreach (zenratroDataSet.u_bl_xxbxRow row in row_xm)
                                {
                                    rec.X = startX + 30 + 80;
                                    rec.Width = width - 30 - 80 - 90;
                                    _format.Alignment = StringAlignment.Near;
                                    e.Graphics.DrawString(row.xxbx, xxb_Font, Brushes.Black, rec, _format);
                                    if (row_gx[row_gx.Length - 1].id == row.id)
                                    {
                                        e.Graphics.DrawLine(Pens.Black, startX, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(Pens.Black, rec.X, rec.Bottom, rec.Right + 90, rec.Bottom);
                                    }

                                    rec.X += rec.Width;
                                    rec.Width = 30;
                                    _format.Alignment = StringAlignment.Center;
                                    _format.LineAlignment = StringAlignment.Far;
                                    if (row.bz_1 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_2 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);
                                    rec.X += rec.Width;
                                    if (row.bz_3 == 1)
                                        e.Graphics.DrawString("√", xxb_Font, Brushes.Black, rec, _format);

                                    rec.Y += rec.Height;
                                }

                                e.Graphics.DrawLine(Pens.Black, startX + 30, rec.Top, rec.Right, rec.Top);
                            }
                        }
                        xxb_Font.Dispose();
                        xxb_Font_Bold.Dispose();
                    }
                    rec.X = startX;
                    rec.Width = width;
                    rec.Y += 3;
                    e.Graphics.DrawString("3. 健康程度： " + comboBox2.Text + "  级。（0级—健康，Ⅰ级—轻，Ⅱ级—中，Ⅲ级—偏重，Ⅳ—重）", tsFont, Brushes.Black, rec);
                    rec.Y += rec.Height;
                    e.Graphics.DrawLine(pen2, rec.X, rec.Y, rec.Right, rec.Y);
                    _format.Alignment = StringAlignment.Center;
                    _format.LineAlignment = StringAlignment.Center;
                    rec.Y += 5;
                    rec.Height = lineh1 * 1.2f;
                    e.Graphics.DrawString(Properties.Settings.Default.bgyj, tsFont, Brushes.Black, rec);
                    e.HasMorePages = false;
                    bgFont.Dispose(); tsFont_Bold.Dispose(); tsFont.Dispose();
                    // Resetting li_yh to 1 closes the two-page cycle for this job.
                    li_yh = 1;
                }
                #endregion
            }
            #endregion

            #endregion
            // pen2 is disposed once, after whichever branch ran, unlike the fonts, which each
            // branch disposes itself.
            pen2.Dispose();
        }

        // Mono's print dialog wraps the document's print controller in a status dialog, and its
        // print preview prints through such a wrapper when it finds one: each job starts from the
        // printer's own controller.
        private void b_print_Click(object sender, EventArgs e)
        {
            printDocument1.PrintController = new StandardPrintController();
            // Printing starts only when the dialog is accepted; cancelling sends nothing to the
            // printer.
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Print raises BeginPrint once, and then PrintPage for each page until a call
                // leaves HasMorePages false.
                printDocument1.Print();
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            printDocument1.PrintController = new StandardPrintController();
            // The preview runs the same BeginPrint and PrintPage sequence to build its pages, so
            // two-page layouts also cycle li_yh here.
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Runs once per job, before the first PrintPage call, so every page of one job uses the
        /// same settings.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The layout and the single picture chosen on the case page.
            li_dyms = comboBox1.SelectedIndex;
            // li_dyms is the combo box's index and is passed as bz, so the list order must match
            // the layout numbers 0 to 9. An index of -1, with nothing selected, prints only the
            // header. The numeric field's decimal value is cast to int, which drops any fraction,
            // and only layouts 0 and 5 read li_dytp.
            li_dytp = (int)numericUpDown1.Value;
        }

        /// <summary>
        /// Called once per page; for the two-page layouts it is called twice in a row within the
        /// same job.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's libgdiplus leaves out text laid out in a rectangle on a page of more than
            // 100 dpi, as a printer's is, so the report is drawn on a 100 dpi picture of the page.
            using (Bitmap page = new Bitmap(e.PageBounds.Width, e.PageBounds.Height))
            {
                // SetResolution changes only the resolution recorded in the bitmap.
                // Graphics.FromImage then draws at 100 dpi, so one pixel is one hundredth of an
                // inch, the unit of PageBounds and MarginBounds. A Letter page of 850 by 1100
                // becomes an 850 by 1100 pixel bitmap.
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    // A new bitmap starts transparent, and filling it with white keeps transparent
                    // pixels from reaching the printer.
                    g.Clear(Color.White);
                    // The new event arguments hand BlPrint the bitmap's Graphics together with the
                    // printer's own margins and page size. BlPrint's margin arithmetic and font
                    // heights then work on the 100 dpi surface.
                    PrintPageEventArgs pe = new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings);
                    BlPrint(pe, li_dyms);
                    // BlPrint sets HasMorePages on the new arguments rather than on e. Copying the
                    // value back is what lets layouts 8 and 9 reach their second page.
                    e.HasMorePages = pe.HasMorePages;
                }
                // The bitmap is scaled to the page size in page units. The printer's Graphics has
                // its origin at the hard margin, so the bitmap's origin lands there too, which is
                // why BlPrint subtracts the hard margin from MarginBounds.
                e.Graphics.DrawImage(page, 0, 0, e.PageBounds.Width, e.PageBounds.Height);
            }
        }
    }
}
