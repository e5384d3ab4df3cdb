using System.Windows.Forms;

namespace ZENRATRO
{
    // The video window: shows the live frames of the camera chosen at start.
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            videoSourcePlayer1.VideoSource = F_Main.videoDevice;
            videoSourcePlayer1.Start();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            videoSourcePlayer1.SignalToStop();
            videoSourcePlayer1.WaitForStop();
        }
    }
}
