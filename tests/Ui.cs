using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
        readonly HashSet<Form> answered = new HashSet<Form>();

        // The test host's folder is Application.StartupPath, where b_save looks for pictemp and
        // zenratro.mdb; links there lead to the ones in the tests' folder, the exe's folder.
        static Ui()
        {
            Directory.CreateDirectory(Dir + "pictemp");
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
            Exception error = new Exception("the test did not run"), thrown = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => ui.AnswerModal();
                    timer.Start();
                    Application.ThreadException += (s, e) => thrown = thrown ?? e.Exception;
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
                throw new Exception(error.Message, error);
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

        void AnswerModal()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Modal && f.Visible && answered.Add(f))
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                    }
                    Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : (Action<Form>)(w => w.Close());
                    f.BeginInvoke((MethodInvoker)(() => answer(f)));
                    return;
                }
            }
        }

        // A control or component of the form by its name.
        public T Get<T>(string name)
        {
            return Get<T>(Main, name);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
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

        // Opens the picture menu on a picture box as a right click does; false when it is not shown.
        public bool Menu(int box)
        {
            ContextMenuStrip menu = Get<ContextMenuStrip>("contextMenuStrip1");
            menu.Show(Get<PictureBox>("pictureBox" + box), Point.Empty);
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
