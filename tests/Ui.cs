using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace ZENRATRO.Tests
{
    // Starts F_Main as a user does, on a UI thread of its own, and begins behind the licence check:
    // the dongle message is closed and the Close() after it cancelled, so the form stays up loaded.
    // Modal windows get the answers queued for them in turn; one without an answer is closed.
    public class Ui
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory + "/";
        public readonly List<string> Messages = new List<string>();
        public F_Main Main;
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        Form pending;

        // The test host's folder is Application.StartupPath, where b_save looks for pictemp and
        // zenratro.mdb; links there lead to the ones in the tests' folder, the exe's folder.
        static Ui()
        {
            foreach (string folder in new[] { "picture", "d:" })
            {
                if (Directory.Exists(Dir + folder))
                {
                    Directory.Delete(Dir + folder, true);
                }
                // A test of a failed save leaves a file in the folder's place when it fails.
                File.Delete(Dir + folder);
            }
            Directory.CreateDirectory(Dir + "pictemp");
            // Mono's file dialog starts on the desktop folder when it is given no folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            foreach (string name in new[] { "pictemp", "zenratro.mdb" })
            {
                Process.Start("ln", "-sfn " + Dir + name + " " + Path.Combine(Application.StartupPath, name)).WaitForExit();
            }
        }

        public static void Run(Action<Ui> test, params string[] cameras)
        {
            Run(test, cameras, new Action<Form>[0]);
        }

        // Starts with the cameras given and the answers queued for the modal windows of the start.
        public static void Run(Action<Ui> test, string[] cameras, params Action<Form>[] answers)
        {
            Ui ui = Start(cameras, answers);
            ui.OnUiThread(() =>
            {
                Exception error = new Exception("the test did not run");
                ui.Main = new F_Main();
                bool refused = false;
                ui.Main.FormClosing += (s, e) => { e.Cancel = !refused; refused = true; };
                ui.Main.Shown += (s, e) =>
                {
                    try
                    {
                        test(ui);
                        error = null;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    if (ui.Main.IsDisposed)
                    {
                        Application.ExitThread();
                    }
                    else
                    {
                        ui.Main.Close();
                    }
                };
                Application.Run(ui.Main);
                return error;
            });
        }

        // A harness with the cameras given and the answers queued for the modal windows.
        public static Ui Start(string[] cameras, params Action<Form>[] answers)
        {
            Directory.SetCurrentDirectory(Dir);
            if (Directory.Exists("camera"))
            {
                Directory.Delete("camera", true);
            }
            Directory.CreateDirectory("camera");
            foreach (string camera in cameras)
            {
                Picture("camera/" + camera, Color.Green);
            }
            Ui ui = new Ui();
            foreach (Action<Form> answer in answers)
            {
                ui.Answer(answer);
            }
            return ui;
        }

        // Runs the body on a UI thread of its own, modal windows answered, and throws its error.
        public void OnUiThread(Func<Exception> body)
        {
            Exception error = null, thrown = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => AnswerModal();
                    timer.Start();
                    Application.ThreadException += (s, e) => thrown = thrown ?? e.Exception;
                    error = body();
                    timer.Dispose();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            bool ended = thread.Join(120000);
            error = thrown ?? error;
            Assert.True(ended, "the UI thread did not end");
            if (error != null)
            {
                throw new Exception(error.Message + " Messages: " + string.Join(" | ", Messages), error);
            }
        }

        public void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        public void Answer(DialogResult result)
        {
            Answer(f => f.DialogResult = result);
        }

        // Answers the innermost modal window once; the next answer goes to the window that is
        // innermost after it.
        void AnswerModal()
        {
            Form innermost = null;
            foreach (Form f in Application.OpenForms)
            {
                innermost = f.Modal && f.Visible ? f : innermost;
            }
            if (innermost == null || innermost == pending)
            {
                pending = innermost;
                return;
            }
            if (Listing(innermost))
            {
                return;
            }
            pending = innermost;
            FieldInfo text = innermost.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(innermost));
            }
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : (Action<Form>)(w => w.Close());
            Form answered = innermost;
            EventHandler hidden = null;
            hidden = (s, e) =>
            {
                // A dialog shows the same window each time: once hidden, it may be answered again.
                pending = pending == answered ? null : pending;
                answered.VisibleChanged -= hidden;
            };
            answered.VisibleChanged += hidden;
            answered.BeginInvoke((MethodInvoker)(() => answer(answered)));
        }

        // Mono's file dialog deadlocks when it is closed while its thumbnail thread waits for the
        // UI thread. As a user does, a window is answered only once its folder is listed and each
        // picture there has its thumbnail, none of them waiting to be drawn.
        static bool Listing(Control window)
        {
            if (window.GetType().Name != "MWFFileView")
            {
                return window.Controls.Cast<Control>().Any(Listing);
            }
            object thumbnails = Get<object>(window, "thumbCreator");
            if (thumbnails == null)
            {
                return true;
            }
            foreach (ListViewItem item in ((ListView)window).Items)
            {
                object entry = item.GetType().GetProperty("FSEntry").GetValue(item);
                if (entry != null && (bool)entry.GetType().GetMethod("IsImageFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(entry, null) && Get<object>(entry, "<Image>k__BackingField") == null)
                {
                    return true;
                }
            }
            object drawing = Get<object>(thumbnails, "lockobject");
            if (!Monitor.TryEnter(drawing))
            {
                return true;
            }
            Monitor.Exit(drawing);
            return false;
        }

        // A control or component of the form by its name.
        public T Get<T>(string name)
        {
            return Get<T>(Main, name);
        }

        public static T Get<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public void Click(string button)
        {
            Get<ToolStripItem>(button).PerformClick();
        }

        public string[] Phrases(string grid)
        {
            List<string> phrases = new List<string>();
            foreach (DataGridViewRow row in Get<DataGridView>(grid).Rows)
            {
                phrases.Add((string)row.Cells[0].Value);
            }
            return phrases.ToArray();
        }

        // Double-clicks a row of a grid, as Mono raises it.
        public void DoubleClick(string grid, int row)
        {
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<DataGridView>(grid), new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        // An answer for the form's file dialog: the file is typed in and opened.
        public Action<Form> PickFile(string path)
        {
            OpenFileDialog dialog = Get<OpenFileDialog>("openFileDialog1");
            return f =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        public T Window<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is T)
                {
                    return (T)f;
                }
            }
            return null;
        }

        // Clicks a mark label of the findings table: row, then 1 轻, 2 中 or 3 重.
        public void Mark(int row, int mark)
        {
            Label label = (Label)Get<TableLayoutPanel>("tableLayoutPanel1").Controls["xx_" + row + mark];
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
        }

        public string Marks()
        {
            string marks = "";
            foreach (Control label in Get<TableLayoutPanel>("tableLayoutPanel1").Controls)
            {
                marks += label.Name.StartsWith("xx_") && label.Text == "√" ? label.Name + " " : "";
            }
            return marks;
        }

        // A new case with its fields filled; it is not saved.
        public void NewCase(string name)
        {
            Click("b_new");
            Get<TextBox>("tb_xm").Text = name;
            Get<MaskedTextBox>("mtb_nl").Text = "36";
            Get<TextBox>("tb_dh").Text = "13800000000";
            Get<TextBox>("tb_dz").Text = "和平路1号";
            Get<TextBox>("textBox1").Text = "李医生";
            Get<ComboBox>("comboBox2").Text = "Ⅱ";
            Get<RadioButton>("rb_nv").Checked = true;
        }

        // Saves a case with marks, list items and two pictures, then leaves the form empty and idle.
        public string SaveCase(string name)
        {
            NewCase(name);
            DoubleClick("dgv_xx_jx", 0);
            DoubleClick("dgv_xx_jx", 1);
            DoubleClick("dgv_xx_yl", 1);
            Mark(1, 2);
            Mark(5, 3);
            Picture("pictemp/pictureBox3.jpg", System.Drawing.Color.Red);
            Picture("pictemp/pictureBox11.jpg", System.Drawing.Color.Blue);
            Click("b_save");
            string bh = Get<TextBox>("tb_bh").Text;
            Click("b_new");
            Click("b_qx");
            return bh;
        }

        // Opens a saved case through the open dialog, with its 打开 (button1) or 预览 (button2).
        public void OpenCase(string bh, string button, params Action<Form>[] then)
        {
            Answer(f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == bh).Cells[0];
                Get<Button>(f, button).PerformClick();
            });
            foreach (Action<Form> answer in then)
            {
                Answer(answer);
            }
            Click("b_open");
        }

        public static DataTable Sql(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Dir + "zenratro.mdb"))
            {
                SqliteCommand cmd = new SqliteCommand(sql, conn);
                foreach (object value in values)
                {
                    cmd.Parameters.Add(new SqliteParameter { Value = value });
                }
                conn.Open();
                DataTable table = new DataTable();
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }

        // Opens the picture menu on a picture box as a right click does; false when it is not shown.
        public bool Menu(int box)
        {
            ContextMenuStrip menu = Get<ContextMenuStrip>("contextMenuStrip1");
            PictureBox source = Get<PictureBox>("pictureBox" + box);
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { source });
            menu.Show(source, Point.Empty);
            return menu.Visible;
        }

        // Clicks an item of the picture menu of a box.
        public void Menu(int box, string item)
        {
            Assert.True(Menu(box));
            Get<ToolStripMenuItem>(item).PerformClick();
            Get<ContextMenuStrip>("contextMenuStrip1").Close();
        }

        // Lets the UI thread work, the answers to modal windows included, for a while.
        public static void Wait(int ms)
        {
            for (int i = 0; i < ms / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Picture(string path, Color color)
        {
            using (Bitmap b = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(color);
                }
                b.Save(path);
            }
        }
    }
}
