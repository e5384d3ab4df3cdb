using System;
using System.Windows.Forms;

namespace ZENRATRO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new F_Main());
        }
    }
}
