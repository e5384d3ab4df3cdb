namespace ZENRATRO
{
    partial class F_jldw
    {
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dataGridView1.SetBounds(10, 10, 560, 350);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.button1.Text = "打开";
            this.button1.SetBounds(290, 370, 80, 25);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Text = "预览";
            this.button2.SetBounds(390, 370, 80, 25);
            this.button2.Click += new System.EventHandler(this.button1_Click);
            this.button3.Text = "取消";
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.SetBounds(490, 370, 80, 25);
            this.CancelButton = this.button3;
            this.ClientSize = new System.Drawing.Size(580, 405);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridView1, this.button1, this.button2, this.button3 });
            this.Text = "打开病例";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.F_jldw_Load);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
