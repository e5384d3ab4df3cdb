using System.Windows.Forms;

namespace ZENRATRO
{
    // Shows a case picture and a chosen picture side by side.
    public partial class F_db : Form
    {
        public F_db()
        {
            InitializeComponent();
        }
    }
}
