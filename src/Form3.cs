using System.Windows.Forms;

namespace ZENRATRO
{
    // Chooses one of several cameras.
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        private void Form3_Load(object sender, System.EventArgs e)
        {
            listBox1.SelectedIndex = 0;
        }
    }
}
