using System.Windows.Forms;
using System;
using System.Data;
using System.Data.OleDb;

namespace Nikkud
{
    public partial class ShorashimTable : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grid edits stay in the in-memory table until the save button writes them out row by row.
        /// </summary>
        public ShorashimTable()
        {
            InitializeComponent();
            // set connection string through managed library
            connection.ConnectionString = DBAccess.GetAccessDbPath();
        }

        /// <summary>
        /// create table data source
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShorashimTable_Load(object sender, EventArgs e)
        {
            // connect to DB
            connection.Open();
            // set SQL command to get data
            OleDbCommand DBcommand = new OleDbCommand("select * from Shorashim", connection);
            // set adapter using SQL command and connection
            adapter = new OleDbDataAdapter(DBcommand);
            // create the DATATABLE
            table = new DataTable();
            // fill the DATATABLE with existing records
            adapter.Fill(table);
            // set the GRID data source
            dataGridView1.DataSource = table;
            // close the connection
            connection.Close();
        }

        /// <summary>
        /// commit upadetes to the DB; update DB only on user command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveShorashim_Click(object sender, EventArgs e)
        {
            // string to set SQL command
            string s;
            // values of the SQL command parameters
            object[] parameters;
            // iterate through the table ROWS
            foreach (DataRow d in table.Rows)
            {
                // Reset for each row, because Unchanged and Detached rows match no case and must
                // leave the empty text that skips them below.
                s = string.Empty;
                parameters = null;
                // if the row in new add command accordingly
                switch (d.RowState)
                {
                    case DataRowState.Added:
                        s = "insert into Shorashim (Id, Shoresh, Gizra, F3, Last_Updated) values(?,?,?,?,?)";
                        // Casting a DBNull cell throws, so every column read for an added row must
                        // be filled before saving; F3 always goes in as 1.
                        parameters = new object[] { (int)d["Id"], (string)d["Shoresh"], (int)d["Gizra"], 1, (string)d["Last_Updated"] };
                        break;
                    case DataRowState.Deleted:
                        s = "delete from Shorashim where Id = ?";
                        // A deleted row's current values cannot be read, so the key comes from the
                        // Original version.
                        parameters = new object[] { (int)d["Id", DataRowVersion.Original] };
                        break;
                    case DataRowState.Modified:
                        s = "update Shorashim set shoresh = ?, gizra = ?, f3 = ?, last_updated = ? where Id = ?";
                        parameters = new object[] { (string)d["Shoresh"], (int)d["Gizra"], (int)d["F3"], (string)d["Last_Updated"], (int)d["Id"] };
                        break;
                }

                // if SQL command changed
                if (s != string.Empty)
                {
                    // open connection
                    connection.Open();
                    // commit changes to DB
                    OleDbCommand command = new OleDbCommand(s, connection);
                    // OleDb binds each ? by position, not by name, so the parameters array must
                    // list values in placeholder order.
                    foreach (object value in parameters)
                        command.Parameters.AddWithValue("?", value);
                    // Each changed row opens, runs and closes the connection on its own, with no
                    // transaction spanning the rows.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    finally
                    {
                        // close connection, also when the command throws
                        connection.Close();
                    }
                }
            }
            // The rows are now in the database, so the next save does not run them again.
            table.AcceptChanges();
        }

        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Mono's grid drops a row typed into its new row when the edit ends, so the row is
        /// committed to the table here; on .NET the grid commits it itself.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataRowView row = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (Type.GetType("Mono.Runtime") != null && row != null && row.IsNew)
                BindingContext[table].EndCurrentEdit();
        }
    }
}
