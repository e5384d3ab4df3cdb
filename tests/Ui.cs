using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENRATRO.Tests
{
    // Starts F_Main as a user does, on a UI thread of its own, and begins behind the licence check:
    // the dongle message is closed and the Close() after it cancelled, so the form stays up loaded.
    // Modal windows get the answers queued for them in turn; one without an answer is closed.
    public class Ui
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public readonly List<string> Messages = new List<string>();
        public F_Main Main;
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();

        public static void Run(Action<Ui> test, params string[] cameras)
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
            Exception error = new Exception("the test did not run");
            Thread thread = new Thread(() =>
            {
                try
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => ui.AnswerModal();
                    timer.Start();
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
                        ui.Main.Close();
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
            Assert.True(thread.Join(120000), "the UI thread did not end");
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
                    if (answers.Count > 0)
                    {
                        answers.Dequeue()(f);
                    }
                    else
                    {
                        f.Close();
                    }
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
