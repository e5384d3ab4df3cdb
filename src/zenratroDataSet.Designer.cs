using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using ZENRATRO.Properties;

namespace ZENRATRO
{
    public partial class zenratroDataSet : DataSet
    {
        public zenratroDataSet()
        {
            DataSetName = "zenratroDataSet";
            Tables.Add(u_blmb);
            Tables.Add(u_blmb_xx);
        }

        public u_blmbDataTable u_blmb { get; } = new u_blmbDataTable();

        public u_blmb_xxDataTable u_blmb_xx { get; } = new u_blmb_xxDataTable();

        public class u_blmbDataTable : DataTable
        {
            public u_blmbDataTable() : base("u_blmb")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("type", typeof(int));
                Columns.Add("name", typeof(string));
            }
        }

        public class u_blmb_xxDataTable : DataTable
        {
            public u_blmb_xxDataTable() : base("u_blmb_xx")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("mbid", typeof(int));
                Columns.Add("xx", typeof(string));
            }
        }

        public class u_xxbxDataTable : DataTable
        {
            public u_xxbxDataTable() : base("u_xxbx")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("bz_hxgx", typeof(int));
                Columns.Add("xm", typeof(string));
                Columns.Add("xxbx", typeof(string));
            }

            public int Count { get { return Rows.Count; } }

            public u_xxbxRow this[int index] { get { return (u_xxbxRow)Rows[index]; } }

            protected override Type GetRowType() { return typeof(u_xxbxRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new u_xxbxRow(builder); }
        }

        public class u_bl_xxbxDataTable : DataTable
        {
            public u_bl_xxbxDataTable() : base("u_bl_xxbx")
            {
                Columns.Add("id", typeof(int));
                Columns.Add("bh", typeof(string));
                Columns.Add("bz_hxgx", typeof(int));
                Columns.Add("xm", typeof(string));
                Columns.Add("xxbx", typeof(string));
                Columns.Add("bz_1", typeof(int));
                Columns.Add("bz_2", typeof(int));
                Columns.Add("bz_3", typeof(int));
            }

            public int Count { get { return Rows.Count; } }

            public u_bl_xxbxRow this[int index] { get { return (u_bl_xxbxRow)Rows[index]; } }

            protected override Type GetRowType() { return typeof(u_bl_xxbxRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new u_bl_xxbxRow(builder); }
        }

        public class u_xxbxRow : DataRow
        {
            internal u_xxbxRow(DataRowBuilder rb) : base(rb) { }

            public int bz_hxgx { get { return (int)this["bz_hxgx"]; } }

            public string xm { get { return (string)this["xm"]; } }

            public string xxbx { get { return (string)this["xxbx"]; } }
        }

        public class u_bl_xxbxRow : u_xxbxRow
        {
            internal u_bl_xxbxRow(DataRowBuilder rb) : base(rb) { }

            public int id { get { return (int)this["id"]; } }

            public int bz_1 { get { return (int)this["bz_1"]; } }

            public int bz_2 { get { return (int)this["bz_2"]; } }

            public int bz_3 { get { return (int)this["bz_3"]; } }
        }
    }
}

namespace ZENRATRO.zenratroDataSetTableAdapters
{
    public class u_blmbTableAdapter : Component
    {
        public int Fill(zenratroDataSet.u_blmbDataTable dataTable, int type)
        {
            return TableAdapter.Fill(dataTable, "select id, type, name from u_blmb where type = ? order by id", type);
        }
    }

    public class u_blmb_xxTableAdapter : Component
    {
        public int Fill(zenratroDataSet.u_blmb_xxDataTable dataTable)
        {
            return TableAdapter.Fill(dataTable, "select id, mbid, xx from u_blmb_xx order by id");
        }
    }

    public class u_xxbxTableAdapter : Component
    {
        public int Fill(zenratroDataSet.u_xxbxDataTable dataTable)
        {
            return TableAdapter.Fill(dataTable, "select id, bz_hxgx, xm, xxbx from u_xxbx order by id");
        }
    }

    public class u_bl_xxbxTableAdapter : Component
    {
        public int Fill(zenratroDataSet.u_bl_xxbxDataTable dataTable, string bh)
        {
            return TableAdapter.Fill(dataTable, "select id, bh, bz_hxgx, xm, xxbx, bz_1, bz_2, bz_3 from u_bl_xxbx where bh = ? order by id", bh);
        }
    }

    static class TableAdapter
    {
        // Clears the table, then adds the rows of the query, as the generated adapters do. The query
        // names the table's columns in their order.
        internal static int Fill(DataTable dataTable, string sql, params object[] parameters)
        {
            OleDbConnection conn = new OleDbConnection(Settings.Default.zenratroConnectionString);
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (object parameter in parameters)
            {
                cmd.Parameters.AddWithValue("?", parameter);
            }
            conn.Open();
            try
            {
                dataTable.Clear();
                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    dataTable.Rows.Add(values);
                }
                dataTable.AcceptChanges();
                return dataTable.Rows.Count;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
