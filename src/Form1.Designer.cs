namespace ZENRATRO
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.videoSourcePlayer1 = new AForge.Controls.VideoSourcePlayer();
            this.videoSourcePlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.videoSourcePlayer1);
            this.Text = "视频";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
        }

        public AForge.Controls.VideoSourcePlayer videoSourcePlayer1;
    }
}
