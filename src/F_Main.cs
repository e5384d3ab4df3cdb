/*
 * Main window of a case-record program that pairs patient details with up to twelve microscope
 * pictures. At load it checks for a hardware key through a native call, picks a video input
 * device, fills three template datasets and loads the findings list. One case is handled at a
 * time, and the mode is read from b_save.Enabled: enabled means a new or edited case is open, and
 * the grid double-clicks, mark labels and picture menu all check it. Pictures are held as JPEG
 * files in a pictemp folder under the startup path, each named after its PictureBox. Save copies
 * them into a per-case folder under the picture root setting, and show_bl copies them back. Saving
 * writes the case row and its findings-mark rows in one OleDb transaction, then copies the
 * database file and pictures to a backup folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using ZENRATRO.Properties;
using AForge.Video.DirectShow;

namespace ZENRATRO
{
    public partial class F_Main : Form
    {
        #region 内部使用类别变量
        /// <summary>
        /// DirectShow video input filters found at load; their order is the order shown in the
        /// picker, so a list index maps straight onto this collection.
        /// </summary>
        FilterInfoCollection videoDevices;
        /// <summary>
        /// Static and set only during load: from the picked device when several exist, or from the
        /// single device. It stays null when there is no device or the picker is cancelled, and in
        /// both cases the video button is disabled.
        /// </summary>
        public static VideoCaptureDevice videoDevice ;

        /// <summary>
        /// Native export of SYUNEW3D.dll. Load calls it with start 0 and a 256-capacity builder and
        /// treats any nonzero return as failure.
        /// </summary>
        [DllImport("SYUNEW3D.dll")]
        public static extern int FindPort(int start, StringBuilder OutKeyPath);
        IntPtr m_ip = IntPtr.Zero;
        /// <summary>
        /// Current video window. It is null until video is first opened and disposed once that
        /// window closes; timer1_Tick and tsm_txcj_Click test IsDisposed to tell whether video is
        /// running.
        /// </summary>
        Form1 f;
        int li_dyms,li_dytp;
        int li_yh = 1;
        #endregion

        #region 私有使用自定义类别
        /// <summary>
        /// Findings list loaded once at load. A new case saves one mark row per entry here, and row
        /// i is tied to the labels xx_i1, xx_i2 and xx_i3 in tableLayoutPanel1.
        /// </summary>
        private zenratroDataSet.u_xxbxDataTable u_xxbx = new zenratroDataSet.u_xxbxDataTable();
        /// <summary>
        /// Mark rows of the case on screen, refilled by show_bl and after each save. An edited case
        /// re-saves exactly these rows.
        /// </summary>
        private zenratroDataSet.u_bl_xxbxDataTable u_bl_xxbx = new zenratroDataSet.u_bl_xxbxDataTable();
        #endregion

        public F_Main()
        {
            InitializeComponent();
            //设置信息
            skinEngine1.SkinFile = "DiamondGreen.ssk";
            this.Text = "万倍显微镜 血液CT机";
        }

        #region 主窗口加载
        /// <summary>
        /// Startup runs in a fixed order: key check, video device choice, template fills, then the
        /// findings list that save and show_bl index into.
        /// </summary>
        private void F_Main_Load(object sender, EventArgs e)
        {
            StringBuilder SZ = new StringBuilder("", 256);
            // Any nonzero result means the key was not found. The message reports the missing
            // encryption lock and the window is asked to close.
            int rs = FindPort(0, SZ);
            if (rs != 0)
            {
                MessageBox.Show("未找的指定的加密锁！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Close();
            }

            //检查视频输入设备
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // With several devices, Form3 lists them by name. Because names are added in
            // collection order, listBox1.SelectedIndex indexes videoDevices directly.
            if (videoDevices.Count > 1)
            {
                Form3 f;
                f = new Form3();
                foreach (FilterInfo dev in videoDevices)
                {
                    f.listBox1.Items.Add(dev.Name);
                }
                //使用结果：
                DialogResult di;
                di = f.ShowDialog();
                if (di == DialogResult.OK)
                {
                    videoDevice = new VideoCaptureDevice(videoDevices[f.listBox1.SelectedIndex].MonikerString);
                }
                else
                {
                    // A cancelled choice leaves videoDevice null, so the open-video button is
                    // turned off.
                    this.b_dksp.Enabled = false;
                }

            }
            else if (videoDevices.Count ==1)
            {
                videoDevice = new VideoCaptureDevice(videoDevices[0].MonikerString);
            }
            else
            {
                MessageBox.Show("未检测到视频输入设备！");
                this.b_dksp.Enabled = false;
            }

            // Starts polling, so the video button's label follows the video window even when that
            // window is closed by its own close box.
            timer1.Enabled = true;
            // Each of the three datasets holds one template panel's data. The template table is
            // filled with a different argument, 0, 1 or 2, while the phrase table is filled in
            // full and narrowed later by the binding-source filter.
            u_blmbTableAdapter.Fill(zenratroDataSet.u_blmb, 0);
            u_blmb_xxTableAdapter.Fill(zenratroDataSet.u_blmb_xx);
            u_blmbTableAdapter.Fill(zenratroDataSet1.u_blmb, 1);
            u_blmb_xxTableAdapter.Fill(zenratroDataSet1.u_blmb_xx);
            u_blmbTableAdapter.Fill(zenratroDataSet2.u_blmb, 2);
            u_blmb_xxTableAdapter.Fill(zenratroDataSet2.u_blmb_xx);
            //载入信息表
            zenratroDataSetTableAdapters.u_xxbxTableAdapter ta = new ZENRATRO.zenratroDataSetTableAdapters.u_xxbxTableAdapter();
            // The row order of u_xxbx fixes which xx_ labels each findings entry uses when a new
            // case is saved.
            ta.Fill(u_xxbx);
        }
        #endregion
        


        #region 退出事件
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion




        private void u_blmbBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Each template panel lists the phrases of the template chosen in it.
            BindingSource mb = (BindingSource)sender;
            // The sender picks its own phrase source. Any source other than the first two falls
            // through to the third.
            BindingSource xx = mb == u_blmbBindingSource ? u_blmb_xxBindingSource : mb == u_blmbBindingSource1 ? u_blmb_xxBindingSource1 : u_blmb_xxBindingSource2;
            // With template id 7 current, the filter becomes "mbid = 7"; with no current row it
            // becomes "mbid = 0".
            xx.Filter = "mbid = " + (mb.Current == null ? 0 : ((DataRowView)mb.Current)["id"]);
        }

        /// <summary>
        /// Double-clicking a phrase cell appends its text to the exam list, but only while a case
        /// is open for editing. The two handlers below do the same for the other two lists.
        /// </summary>
        private void dgv_xx_jx_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (b_save.Enabled)
            {
                listBoxJxbx.Items.Add(this.dgv_xx_jx[e.ColumnIndex, e.RowIndex].Value.ToString());
            }
        }

        private void dgv_xx_ts_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (b_save.Enabled)
            {
                listBoxTspg.Items.Add(this.dgv_xx_ts[e.ColumnIndex, e.RowIndex].Value.ToString());
            }
        }

        private void dgv_xx_yl_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (b_save.Enabled)
            {
                listBoxYlbj.Items.Add(this.dgv_xx_yl[e.ColumnIndex, e.RowIndex].Value.ToString());
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            //新建按键事件
            if (b_save.Enabled)
            {
                // Yes saves, then continues clearing once the save went through. No drops the
                // edits. Cancel keeps the current form.
                DialogResult res;
                res = MessageBox.Show("修改的记录还未保存，要保存吗？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (res == DialogResult.Yes)
                {
                    // PerformClick runs the save handler synchronously. Save disables b_save only
                    // after a successful commit, so if it is still enabled the save failed and the
                    // new case is not started, which keeps the unsaved edits on screen.
                    b_save.PerformClick();
                    if (b_save.Enabled)
                    {
                        return;
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
            // An empty case number marks the form as a new case. b_save_Click then inserts and
            // generates a number, and b_qx_Click clears instead of reloading.
            tb_bh.Text = "";
            tb_xm.Text = "";
            rb_nan.Checked = true;
            tb_dh.Clear();
            tb_dz.Clear();
            mtb_nl.Clear();
            comboBox2.Text = "";
            // Every label whose name starts with xx_ is a findings mark, and clearing its text
            // removes the tick.
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                if (c.Name.StartsWith("xx_"))
                {
                    c.Text = "";
                }
            }

            tb_xm.Enabled = true;
            rb_nan.Enabled = true;
            rb_nv.Enabled = true;
            mtb_nl.Enabled = true;
            tb_dh.Enabled = true;
            tb_dz.Enabled = true;
            textBox1.Enabled = true;
            comboBox2.Enabled = true;
            listBoxJxbx.Items.Clear();
            listBoxTspg.Items.Clear();
            listBoxYlbj.Items.Clear();
            // Enters new-case mode: save and cancel are on; new, print, button16 and modify are
            // off.
            b_save.Enabled = true;
            b_qx.Enabled = true;
            b_new.Enabled = false;
            b_print.Enabled = false;
            button16.Enabled = false;
            b_xg.Enabled = false;
            
            //清除图片
            if (!Directory.Exists(Application.StartupPath + "/pictemp"))
            {
                Directory.CreateDirectory(Application.StartupPath + "/pictemp");
                return;
            }
            // All twelve boxes are emptied and every file in pictemp is deleted. Save copies the
            // whole of pictemp, so after this only pictures taken for the new case will be stored.
            this.pictureBox1.ImageLocation = "";
            this.pictureBox2.ImageLocation = "";
            this.pictureBox3.ImageLocation = "";
            this.pictureBox4.ImageLocation = "";
            this.pictureBox5.ImageLocation = "";
            this.pictureBox6.ImageLocation = "";
            this.pictureBox7.ImageLocation = "";
            this.pictureBox8.ImageLocation = "";
            this.pictureBox9.ImageLocation = "";
            this.pictureBox10.ImageLocation = "";
            this.pictureBox11.ImageLocation = "";
            this.pictureBox12.ImageLocation = "";
            foreach (string f in Directory.GetFiles(Application.StartupPath + "/pictemp"))
            {
                File.Delete(f);
            }
            
        }
        //撤消写保护
        private void b_qx_Click(object sender, EventArgs e)
        {
            // With a case number the saved case is reloaded from the database, which discards the
            // edits; a failed load is reported and the form is left as it was.
            if (tb_bh.Text.Length > 0)
            {
                try
                {
                    show_bl(tb_bh.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                
            }
            else
            {
                // With no case number there is nothing saved to return to, so the form goes back
                // to the empty idle state with only New enabled.
                tb_dh.Text  = "";
                tb_dz.Text = "";

                listBoxJxbx.Items.Clear();
                listBoxTspg.Items.Clear();
                listBoxYlbj.Items.Clear();

                tb_xm.Text = "";
                rb_nan.Enabled = false;
                rb_nv.Enabled = false;
                mtb_nl.Enabled = false;
                tb_dh.Enabled = false;
                tb_dz.Enabled = false;
                tb_xm.Enabled = false;
                comboBox2.Enabled = false;
                b_new.Enabled = true;
                b_print.Enabled = false;
                button16.Enabled = false;
                b_qx.Enabled = false;
                b_save.Enabled = false;
                textBox1.Enabled = false;
                // Resets the record date shown to the current time.
                dateTimePicker1.Value = DateTime.Now;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            PictureBox pp;
            // SourceControl is the picture box that was right-clicked, and all picture menu
            // handlers act on that box.
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            if (b_save.Enabled)  //当前为新建或修改模式中
            {
                // Capture and import are offered only while editing. Delete, compare and enlarge
                // also need a picture in the box.
                this.tsm_txcj.Enabled = true;
                this.tsm_txdr.Enabled = true;
                if (pp.ImageLocation == "" || pp.ImageLocation == null)//无图片
                {
                    this.tsmi_txsc.Enabled = false;
                    this.tsmi_bzdb.Enabled = false;
                    this.tsm_xjdb.Enabled = false;
                    this.tsm_fdtx.Enabled = false;
                }
                else  //有图片
                {
                    this.tsmi_txsc.Enabled = true;
                    this.tsmi_bzdb.Enabled = true;
                    this.tsm_xjdb.Enabled = true;
                    this.tsm_fdtx.Enabled = true;
                }
            }
            else   //未开始编辑或修改
            {
                // When idle with no case loaded, the menu is not opened at all.
                if (tb_bh.Text == "")
                {
                    e.Cancel = true;
                    return;
                }
                // Viewing a saved case: capture, import and delete are off, so its pictures stay
                // as stored. Compare and enlarge still work when the box has a picture.
                this.tsm_txcj.Enabled = false;
                this.tsmi_txsc.Enabled = false;
                this.tsm_txdr.Enabled = false;
                if (pp.ImageLocation == "" || pp.ImageLocation == null)//无图片
                {
                    this.tsmi_bzdb.Enabled = false;
                    this.tsm_xjdb.Enabled = false;
                    this.tsm_fdtx.Enabled = false;
                }
                else  //有图片
                {
                    this.tsmi_bzdb.Enabled = true;
                    this.tsm_xjdb.Enabled = true;
                    this.tsm_fdtx.Enabled = true;
                }

            }
        }

        private void tsm_txcj_Click(object sender, EventArgs e)
        {
            PictureBox pp;
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            // Capturing needs an open video window, so a never-opened or closed window stops here
            // with a prompt.
            if (f == null || f.IsDisposed)
            {
                MessageBox.Show("请先打开视频", "提示");
                return;
            }
            // Takes the frame currently shown by the video window's player and stores it for this
            // box.
            bctp(pp, f.videoSourcePlayer1.GetCurrentVideoFrame());
        }

        private void tsm_txdr_Click(object sender, EventArgs e)
        {
            PictureBox pp;
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Image.FromFile keeps the source file open until the image is disposed. bctp
                // disposes it after re-saving it as JPEG.
                bctp(pp, Image.FromFile(openFileDialog1.FileName));
            }
        }

        // Saves the picture in pictemp under the name of its box and shows it there.
        private void bctp(PictureBox pp, Image im)
        {
            // For pictureBox3 the path is pictemp/pictureBox3.jpg, so a new picture for the same
            // box replaces the old one. show_bl relies on this name to put each file back in its
            // box.
            string s = Application.StartupPath + "/pictemp/" + pp.Name + ".jpg";
            im.Save(s, ImageFormat.Jpeg);
            // Disposing releases the captured frame or the imported file's lock once the JPEG copy
            // exists.
            im.Dispose();
            pp.ImageLocation = s;
        }

        private void tsmi_bzdb_Click(object sender, EventArgs e)
        {
            tpdb("");
        }

        private void tsm_xjdb_Click(object sender, EventArgs e)
        {
            // Earlier cases keep their pictures under the picture root folder.
            tpdb(Path.GetFullPath(Settings.Default.txml));
        }

        // Shows the box's picture beside one the user picks, starting in folder ml.
        private void tpdb(string ml)
        {
            PictureBox pp;
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            // InitialDirectory stays set on the shared openFileDialog1, so a later import dialog
            // also starts in this folder.
            openFileDialog1.InitialDirectory = ml;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The comparison window is modeless. The left box shows this box's picture and the
                // right box shows the chosen file.
                F_db f = new F_db();
                f.pictureBox1.ImageLocation = pp.ImageLocation;
                f.pictureBox2.ImageLocation = openFileDialog1.FileName;
                f.Show();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The video window is gone, closed by the button or by its own close box.
            if (f != null && f.IsDisposed)
            {
                // Returns the button to its "open video" text and icon. b_dksp_Click reads this
                // text as its state.
                b_dksp.Text = "打开视频";
                b_dksp.ImageIndex = 5;
            }
        }

        //打开摄像头
        private void b_dksp_Click(object sender, EventArgs e)
        {
            // The button text doubles as the video state: "打开视频" (open video) means no window is
            // open. Each open creates a fresh Form1 owned by this form.
            if (b_dksp.Text == "打开视频")
            {
                f = new Form1();
                f.Show(this);
                b_dksp.Text = "关闭视频";
                b_dksp.ImageIndex = 6;

            }
            else
            {
                // Closing does not reset the label here; timer1_Tick does that once it sees the
                // window disposed.
                f.Close();
            }
        }

        

        private void tsmi_txsc_Click(object sender, EventArgs e)
        {
            PictureBox pp;
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            // Only the pictemp copy is deleted. An edited case's stored folder is emptied and
            // refilled from pictemp on the next save, so the picture is gone from the case once it
            // is saved.
            File.Delete(pp.ImageLocation);
            pp.ImageLocation = "";
        }

        private void tsm_fdtx_Click(object sender, EventArgs e)
        {
            PictureBox pp;
            pp = (PictureBox)contextMenuStrip1.SourceControl;
            // Opens a modeless enlarged view of the box's picture.
            F_fd f = new F_fd();
            f.pictureBox1.ImageLocation = pp.ImageLocation;
            f.Show();
        }

        private void b_save_Click(object sender, EventArgs e)
        {
            string str;
            bool bz_sfxjb;  //标志是否新建病例
            OleDbTransaction ot;
            // An empty case number means this save inserts a new case; otherwise the case with
            // that number is updated.
            if (this.tb_bh.Text == string.Empty)
            {
                bz_sfxjb = true;
            }
            else
            {
                bz_sfxjb = false;
            }
            OleDbConnection conn = new OleDbConnection(Settings.Default.zenratroConnectionString);
            OleDbCommand cmd = new OleDbCommand();
            OleDbParameter op ;
            ot = null;
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;

            if (bz_sfxjb)//若是新病例
            {
                // New numbers are six date digits followed by a four-digit counter. The LIKE
                // pattern restricts max(bh) to numbers that start with today's six digits.
                cmd.CommandText = "select max(bh) from u_bl where bh like ?";
                op = new OleDbParameter("bh", DateTime.Now.ToString("yyMMdd") + "%");
                cmd.Parameters.Add(op);
                try
                {
                    cmd.Connection.Open();
                    // When no case exists for today, max returns DBNull, and its ToString gives an
                    // empty string, so the counter starts at 0001.
                    str = cmd.ExecuteScalar().ToString();
                    if (str == null || str == "")
                    {
                        str = DateTime.Now.ToString("yyMMdd") + "0001";
                    }
                    else
                    {
                        long i;
                        i = Convert.ToInt32(str.Substring(6)) + 1;
                        // The counter after the six date digits is incremented and padded back to
                        // four digits, so a highest number ending in 0007 yields one ending in
                        // 0008.
                        str = str.Substring(0, 6) + i.ToString("0000");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                finally
                {
                    if (cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }

                }

                
                // OleDb text commands bind ? placeholders by position, not by name. The parameters
                // below are added in column order, with jlrq and bh last, to match this list.
                cmd.CommandText = "insert into u_bl(jcys,jkqk,xm,xb,csrq,lxdh,lxdz,txlj,jxbx,tspg,ylbj,jlrq,bh) values(?,?,?,?,?,?,?,?,?,?,?,?,?)";
            }
            else  //非新病例
            {
                str = this.tb_bh.Text;
                // The update has no jlrq, so that parameter is added only for inserts, and bh
                // lands last to feed the where clause.
                cmd.CommandText = "update u_bl set jcys = ?,jkqk = ?,xm = ?,xb = ?,csrq = ?,lxdh = ?,lxdz = ?,txlj = ?,jxbx = ?,tspg = ?,ylbj = ? where bh = ?";
            }
            // Removes the date-pattern parameter left over from the number query.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@jcys", this.textBox1.Text.Trim());
            cmd.Parameters.AddWithValue("@jkqk", comboBox2.Text == null ? "" : comboBox2.Text);

            op = new OleDbParameter("xm", OleDbType.VarChar);
            op.Value = this.tb_xm.Text;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("xb", OleDbType.VarChar);
            // Sex is stored as "男" (male) or "女" (female); show_bl treats any value other than "男"
            // as female.
            op.Value = this.rb_nan.Checked ? "男" : "女";
            cmd.Parameters.Add(op);
            // The age box is stored in csrq as an integer, and an empty box stores null.
            op = new OleDbParameter("csrq", OleDbType.Integer);
            if (this.mtb_nl.Text == "")
            {
                op.Value = DBNull.Value;
            }
            else
            {
                op.Value = Convert.ToInt32(this.mtb_nl.Text);
            }
            cmd.Parameters.Add(op);
            op = new OleDbParameter("lxdh", OleDbType.VarChar);
            op.Value = this.tb_dh.Text;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("lxdz", OleDbType.VarChar);
            op.Value = this.tb_dz.Text;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("txlj", OleDbType.VarChar);
            // Stores the picture root that is in use at save time. show_bl reads pictures from
            // this stored root, so a case's folder is found under the root it was saved with.
            op.Value = Settings.Default.txml;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("jxbx", OleDbType.VarChar);
            // Each list is stored as its items joined by CRLF, for example "a" and "b" become
            // "a\r\nb". show_bl splits on CRLF and drops empty parts.
            string ss = "";
            foreach (object temp in this.listBoxJxbx.Items)
            {
                if (ss == "")
                {
                    ss = temp.ToString();
                }
                else
                {
                    ss = ss + "\r\n" + temp.ToString();
                }
            }
            op.Value = ss;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("tspg", OleDbType.VarChar);
            ss = "";
            foreach (object temp in this.listBoxTspg.Items)
            {
                if (ss == "")
                {
                    ss = temp.ToString();
                }
                else
                {
                    ss = ss + "\r\n" + temp.ToString();
                }
            }
            op.Value = ss;
            cmd.Parameters.Add(op);
            op = new OleDbParameter("ylbj", OleDbType.VarChar);
            ss = "";
            foreach (object temp in this.listBoxYlbj.Items)
            {
                if (ss == "")
                {
                    ss = temp.ToString();
                }
                else
                {
                    ss = ss + "\r\n" + temp.ToString();
                }
            }
            op.Value = ss;
            cmd.Parameters.Add(op);
            if (bz_sfxjb)
            {
                // The record date is set only when the case is created and is left unchanged by
                // later updates.
                op = new OleDbParameter("jlrq", OleDbType.Date);
                op.Value = DateTime.Now;
                cmd.Parameters.Add(op);
            }
            op = new OleDbParameter("bh", OleDbType.VarChar);
            op.Value = str;
            cmd.Parameters.Add(op);
            try
            {
                cmd.Connection.Open();
                // The transaction covers the case row, the mark rows and the picture copying
                // below. An exception anywhere before Commit rolls back the database writes.
                ot = cmd.Connection.BeginTransaction();
                cmd.Transaction = ot;
                cmd.ExecuteNonQuery();
                if (!bz_sfxjb)
                {
                    // For an edited case, the old mark rows are deleted and each row of u_bl_xxbx
                    // is inserted again with marks read from the labels.
                    cmd.CommandText = "delete from u_bl_xxbx where bh = ?";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@bh", str);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "insert into u_bl_xxbx(bh,bz_hxgx,xm,xxbx,bz_1,bz_2,bz_3) values(?,?,?,?,?,?,?)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@bh", OleDbType.VarChar).Value = str;
                    cmd.Parameters.Add("@bz_hxgx", OleDbType.Integer);
                    cmd.Parameters.Add("@xm", OleDbType.VarChar);
                    cmd.Parameters.Add("@xxbx", OleDbType.VarChar);
                    cmd.Parameters.Add("@bz_1", OleDbType.Integer);
                    cmd.Parameters.Add("@bz_2", OleDbType.Integer);
                    cmd.Parameters.Add("@bz_3", OleDbType.Integer);
                    for (int i = 0; i < u_bl_xxbx.Count; i++)
                    {
                        cmd.Parameters["@bz_hxgx"].Value = u_bl_xxbx[i].bz_hxgx;
                        cmd.Parameters["@xm"].Value = u_bl_xxbx[i].xm;
                        cmd.Parameters["@xxbx"].Value = u_bl_xxbx[i].xxbx;
                        // Row i reads labels xx_i1 to xx_i3, so for i = 2 these are xx_21, xx_22
                        // and xx_23. A "√" tick saves as 1 and anything else as 0.
                        cmd.Parameters["@bz_1"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "1"].Text == "√" ? 1 : 0;
                        cmd.Parameters["@bz_2"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "2"].Text == "√" ? 1 : 0;
                        cmd.Parameters["@bz_3"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "3"].Text == "√" ? 1 : 0;
                        cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    cmd.CommandText = "insert into u_bl_xxbx(bh,bz_hxgx,xm,xxbx,bz_1,bz_2,bz_3) values(?,?,?,?,?,?,?)";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@bh", OleDbType.VarChar).Value = str;
                    cmd.Parameters.Add("@bz_hxgx", OleDbType.Integer);
                    cmd.Parameters.Add("@xm", OleDbType.VarChar);
                    cmd.Parameters.Add("@xxbx", OleDbType.VarChar);
                    cmd.Parameters.Add("@bz_1", OleDbType.Integer);
                    cmd.Parameters.Add("@bz_2", OleDbType.Integer);
                    cmd.Parameters.Add("@bz_3", OleDbType.Integer);
                    // A new case takes its mark rows from the findings list u_xxbx rather than
                    // from a previous save.
                    for (int i = 0; i < u_xxbx.Count; i++)
                    {
                        cmd.Parameters["@bz_hxgx"].Value = u_xxbx[i].bz_hxgx;
                        cmd.Parameters["@xm"].Value = u_xxbx[i].xm;
                        cmd.Parameters["@xxbx"].Value = u_xxbx[i].xxbx;
                        cmd.Parameters["@bz_1"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "1"].Text == "√" ? 1 : 0;
                        cmd.Parameters["@bz_2"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "2"].Text == "√" ? 1 : 0;
                        cmd.Parameters["@bz_3"].Value = tableLayoutPanel1.Controls["xx_" + i.ToString() + "3"].Text == "√" ? 1 : 0;
                        cmd.ExecuteNonQuery();
                    }
                }
                zenratroDataSetTableAdapters.u_bl_xxbxTableAdapter ta = new ZENRATRO.zenratroDataSetTableAdapters.u_bl_xxbxTableAdapter();
                ta.Fill(u_bl_xxbx, str);

                #region 将图片复制到指定目录
                // Each case's pictures go into a folder named by the case number followed directly
                // by the patient name. show_bl opens the same name built from the stored row.
                if (!Directory.Exists(Settings.Default.txml))
                {
                    Directory.CreateDirectory(Settings.Default.txml);
                }
                if (bz_sfxjb)
                {
                    Directory.CreateDirectory(Settings.Default.txml + "/" + str + this.tb_xm.Text);
                }
                else
                {
                    Directory.CreateDirectory(Settings.Default.txml + "/" + str + this.tb_xm.Text);
                    // An existing case folder is emptied before copying, so the saved folder ends
                    // up matching pictemp exactly.
                    foreach (string f in Directory.GetFiles(Settings.Default.txml + "/" + str + this.tb_xm.Text))
                    {
                        File.Delete(f);
                    }
                }
                foreach (string f in Directory.GetFiles(Application.StartupPath + "/pictemp"))
                {
                    File.Copy(f, Settings.Default.txml + "/" + str + this.tb_xm.Text + "/" + Path.GetFileName(f));
                }

                #endregion

                // Commit comes only after the pictures are copied, so a copy failure also undoes
                // the row writes.
                ot.Commit();
                ot.Dispose();
                if (bz_sfxjb)
                {
                    // Showing the new number makes the next save of this case an update.
                    this.tb_bh.Text  = str;
                }
                // Refills u_bl_xxbx with this case's rows, so a later modify and save re-inserts
                // marks for these rows.
                ta.Fill(u_bl_xxbx,str);
                // Leaves the form in the idle viewing state, with New, Open, Modify, Print and
                // button16 enabled and editing turned off.
                b_new.Enabled = true;
                b_open.Enabled = true;
                b_xg.Enabled = true;
                b_print.Enabled = true;
                button16.Enabled = true;
                
                b_qx.Enabled = false;
                b_save.Enabled = false;
                tb_dh.Enabled = false;
                tb_dz.Enabled = false;
                tb_xm.Enabled = false;
                rb_nan.Enabled = false;
                rb_nv.Enabled = false;
                mtb_nl.Enabled = false;
                comboBox2.Enabled = false;
                textBox1.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // ot is null when the failure came before BeginTransaction, for example when the
                // connection could not open, and then there is nothing to roll back.
                if (ot != null)
                {
                    ot.Rollback();
                    ot.Dispose();
                }
                return;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            // Runs once the transaction has committed. The single backup copy of the database is
            // overwritten each time. A backup that fails leaves the saved case and says why.
            try
            {
                if (!Directory.Exists("d:/databackup"))
                {
                    Directory.CreateDirectory("d:/databackup");
                }
                // The backup copy of the database file is overwritten, because the third argument
                // is true.
                File.Copy(Application.StartupPath + "/zenratro.mdb", "d:/databackup/zenratro.mdb", true);
                if (!Directory.Exists("d:/databackup/picture"))
                {
                    Directory.CreateDirectory("d:/databackup/picture");
                }
                // The case's backup picture folder is emptied or created, then receives every file
                // in pictemp, mirroring the saved case folder.
                if (Directory.Exists("d:/databackup/picture/" + str + this.tb_xm.Text))
                {
                    foreach (string f in Directory.GetFiles("d:/databackup/picture/" + str + this.tb_xm.Text))
                    {
                        File.Delete(f);
                    }
                }
                else
                {
                    Directory.CreateDirectory("d:/databackup/picture/" + str + this.tb_xm.Text);
                }
                foreach (string f in Directory.GetFiles(Application.StartupPath + "/pictemp"))
                {
                    File.Copy(f, "d:/databackup/picture/" + str + this.tb_xm.Text + "/" + Path.GetFileName(f));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void b_xg_Click(object sender, EventArgs e)
        {
            // Opens the shown case for editing. tb_bh keeps its number, so the next save updates
            // rather than inserts.
            bjzt(true);
        }

        // Edit mode (true), or idle with a case shown (false).
        private void bjzt(bool bj)
        {
            // Fields and Save/Cancel follow bj, and New, Modify, Print and button16 take the
            // opposite state.
            tb_xm.Enabled = bj;
            rb_nan.Enabled = bj;
            rb_nv.Enabled = bj;
            mtb_nl.Enabled = bj;
            tb_dh.Enabled = bj;
            tb_dz.Enabled = bj;
            textBox1.Enabled = bj;
            comboBox2.Enabled = bj;
            b_save.Enabled = bj;
            b_qx.Enabled = bj;
            b_new.Enabled = !bj;
            b_xg.Enabled = !bj;
            b_print.Enabled = !bj;
            button16.Enabled = !bj;
        }

        private void xx_Click(object sender, EventArgs e)
        {
            // A findings mark changes only while a case is being edited.
            if (b_save.Enabled)
            {
                Label l = (Label)sender;
                // Each click toggles the label between "√" and empty, which save maps to 1 or 0.
                l.Text = l.Text == "√" ? "" : "√";
            }
        }

        // Shows the saved case bh with its findings marks and its pictures, and leaves the form idle.
        private void show_bl(string bh)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.zenratroConnectionString);
            OleDbCommand cmd = new OleDbCommand("select * from u_bl where bh = ?", conn);
            cmd.Parameters.AddWithValue("@bh", bh);
            DataTable bl = new DataTable();
            // The connection opens before the try, and the finally closes it whether or not the
            // reader throws.
            conn.Open();
            try
            {
                bl.Load(cmd.ExecuteReader());
            }
            finally
            {
                conn.Close();
            }
            // An unknown number leaves no rows, so Rows[0] throws. b_qx_Click and b_open_Click
            // both catch this and show the message.
            DataRow r = bl.Rows[0];
            tb_bh.Text = bh;
            tb_xm.Text = r["xm"].ToString();
            rb_nan.Checked = r["xb"].ToString() == "男";
            rb_nv.Checked = !rb_nan.Checked;
            // csrq holds the stored age, and a null value shows as an empty box.
            mtb_nl.Text = r["csrq"].ToString();
            tb_dh.Text = r["lxdh"].ToString();
            tb_dz.Text = r["lxdz"].ToString();
            textBox1.Text = r["jcys"].ToString();
            comboBox2.Text = r["jkqk"].ToString();
            // The cast needs a stored record date; save always supplies one on insert.
            dateTimePicker1.Value = (DateTime)r["jlrq"];
            string[] crlf = { "\r\n" };
            listBoxJxbx.Items.Clear();
            // Each list is rebuilt by splitting its CRLF-joined text, with empty parts dropped.
            listBoxJxbx.Items.AddRange(r["jxbx"].ToString().Split(crlf, StringSplitOptions.RemoveEmptyEntries));
            listBoxTspg.Items.Clear();
            listBoxTspg.Items.AddRange(r["tspg"].ToString().Split(crlf, StringSplitOptions.RemoveEmptyEntries));
            listBoxYlbj.Items.Clear();
            listBoxYlbj.Items.AddRange(r["ylbj"].ToString().Split(crlf, StringSplitOptions.RemoveEmptyEntries));

            zenratroDataSetTableAdapters.u_bl_xxbxTableAdapter ta = new ZENRATRO.zenratroDataSetTableAdapters.u_bl_xxbxTableAdapter();
            ta.Fill(u_bl_xxbx, bh);
            // Marks are restored by row position, using the same xx_ label indexing that save used
            // to write them.
            for (int i = 0; i < u_bl_xxbx.Count; i++)
            {
                tableLayoutPanel1.Controls["xx_" + i.ToString() + "1"].Text = u_bl_xxbx[i].bz_1 == 1 ? "√" : "";
                tableLayoutPanel1.Controls["xx_" + i.ToString() + "2"].Text = u_bl_xxbx[i].bz_2 == 1 ? "√" : "";
                tableLayoutPanel1.Controls["xx_" + i.ToString() + "3"].Text = u_bl_xxbx[i].bz_3 == 1 ? "√" : "";
            }

            // pictemp gets the case's pictures again, each shown in the box its file is named after.
            Directory.CreateDirectory(Application.StartupPath + "/pictemp");
            // pictemp is emptied and all twelve boxes are cleared, so no picture from the previous
            // case remains.
            foreach (string f in Directory.GetFiles(Application.StartupPath + "/pictemp"))
            {
                File.Delete(f);
            }
            for (int i = 1; i <= 12; i++)
            {
                (tabPage1.Controls["pictureBox" + i] as PictureBox).ImageLocation = "";
            }
            // Reads the case folder built from the stored root, the case number and the stored
            // name. Each file is copied into pictemp and shown in the box named by its file name
            // without the extension.
            foreach (string f in Directory.GetFiles(r["txlj"] + "/" + bh + r["xm"]))
            {
                string s = Application.StartupPath + "/pictemp/" + Path.GetFileName(f);
                // Copies are shown rather than the stored files, so an edit changes only pictemp
                // until it is saved.
                File.Copy(f, s);
                (tabPage1.Controls[Path.GetFileNameWithoutExtension(f)] as PictureBox).ImageLocation = s;
            }
            // Ends in the idle viewing state with modify, print and button16 enabled.
            bjzt(false);
        }

        private void b_open_Click(object sender, EventArgs e)
        {
            // The lookup dialog returns the chosen case number and the Bz_dcms flag.
            F_jldw f = new F_jldw();
            if (f.ShowDialog() == DialogResult.OK)
            {
                string bh = f.bh;
                try
                {
                    // The first tab is selected before the case is shown, since it holds the
                    // picture boxes.
                    this.tabControl1.SelectedIndex = 0;
                    show_bl(bh);
                    // When Bz_dcms is 1, button16's click handler runs right after the case is
                    // shown.
                    if (f.Bz_dcms == 1)
                    {
                        this.button16.PerformClick();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
    }
}
