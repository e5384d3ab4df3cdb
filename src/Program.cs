using System;
using System.Windows.Forms;

namespace ZENRATRO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Under Mono a message box after Close() in Load (the licence refusal, then the camera
            // message) takes Application.Run's quit with it: the form is shown first, and the
            // message loop runs only while it is still open.
            F_Main main = new F_Main();
            main.Show();
            if (!main.IsDisposed)
            {
                Application.Run(main);
            }
        }
    }
}
