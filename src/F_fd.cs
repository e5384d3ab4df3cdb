using System.Windows.Forms;

namespace ZENRATRO
{
    // Shows one picture large, zoomed to the window.
    public partial class F_fd : Form
    {
        public F_fd()
        {
            InitializeComponent();
        }
    }
}
