using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ZENRATRO.Properties;

namespace ZENRATRO
{
    // Lists the saved cases, newest first. 打开 returns the chosen case with Bz_dcms 0, 预览 with 1.
    public partial class F_jldw : Form
    {
        public string bh;
        public int Bz_dcms;

        public F_jldw()
        {
            InitializeComponent();
        }

        private void F_jldw_Load(object sender, System.EventArgs e)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.zenratroConnectionString);
            OleDbCommand cmd = new OleDbCommand("select bh as 编号, xm as 姓名, xb as 性别, csrq as 年龄, jlrq as 日期 from u_bl order by bh desc", conn);
            DataTable t = new DataTable();
            conn.Open();
            t.Load(cmd.ExecuteReader());
            conn.Close();
            dataGridView1.DataSource = t;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择病例！", "提示");
                return;
            }
            bh = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Bz_dcms = sender == button2 ? 1 : 0;
            DialogResult = DialogResult.OK;
        }
    }
}
