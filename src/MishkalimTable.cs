using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Nikkud
{
    /// <summary>
    /// Form that represents the mishkalim db records grid
    /// </summary>
    public partial class MishkalimTable : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MishkalimTable()
        {
            InitializeComponent();
            connection.ConnectionString = DBAccess.GetAccessDbPath();
        }

        /// <summary>
        /// Adds enum-names to relevant comboboxes and renames columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MishkalimTable_Load(object sender, EventArgs e)
        {
            // selects all the records in the mishkalim table
            OleDbCommand command = new OleDbCommand("select * from Mishkalim", connection);
            // opens a 'connection' and initializes an adapter
            adapter = new OleDbDataAdapter(command);

            // the adapter will generate the needed SQL queries for insertion, updating and deletion
            OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);

            // Makes the generated insert, update and delete statements wrap table and column names
            // in brackets. Access needs this for names that are reserved words or contain spaces.
            cmdBuilder.QuotePrefix = "[";
            cmdBuilder.QuoteSuffix = "]";

            // initializes the data table
            table = new DataTable();
            connection.Open();
            // fills the table adapter with the records
            adapter.Fill(table);
            connection.Close();

            // adds columns with the enums needed and sets the right SQL queries to insert them correctly.
            ProcessTable();

            // sets the grid to display the data in the data table
            dataGridView1.DataSource = table;
            // Set once the columns are bound: Mono's grid fails to size a column added to rows
            // that lack its cells.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            // Must follow binding. The grid creates the numeric columns only when DataSource is
            // set, and indexing a missing column by name returns null.
            SetLayout();

            // generates queries
            adapter.UpdateCommand = cmdBuilder.GetUpdateCommand();
            adapter.InsertCommand = cmdBuilder.GetInsertCommand();
            adapter.DeleteCommand = cmdBuilder.GetDeleteCommand();
        }

        private void SetLayout()
        {
            dataGridView1.Columns["Gizra"].Visible = false;
            dataGridView1.Columns["Guf"].Visible = false;
            dataGridView1.Columns["Zeman"].Visible = false;
            dataGridView1.Columns["Binyan"].Visible = false;
            dataGridView1.Columns["Mussa"].Visible = false;
            dataGridView1.Columns["Last_Updated"].HeaderText = "בחירה אחרונה";
        }

        /// <summary>
        /// Adds extra columns to the table with thier string parameteres and Hebrew enums
        /// </summary>
        private void ProcessTable()
        {
            // initalizes a column against which we'll be able to bind the Hebrew enum values
            table.Columns.Add("Gizra_Ivrit", typeof(string));

            // takes all enum names from Gizra enum and add them to the gizra relevant combobox
            String[] gizraEnum = typeof(גזרה).GetEnumNames();

            // Combobox items must contain every value a cell can hold. Otherwise the grid raises
            // DataError.
            this.Gizra_Ivrit.Items.AddRange(gizraEnum);

            // does the same with Guf
            table.Columns.Add("Guf_Ivrit", typeof(string));

            String[] gufEnum = typeof(גוף).GetEnumNames();

            this.Guf_Ivrit.Items.AddRange(gufEnum);

            // does the same with Zeman
            table.Columns.Add("Zeman_Ivrit", typeof(string));

            String[] zemanEnum = typeof(זמן).GetEnumNames();

            this.Zeman_Ivrit.Items.AddRange(zemanEnum);

            // does the same with Binyan
            table.Columns.Add("Binyan_Ivrit", typeof(string));

            String[] binyanEnum = typeof(בנין).GetEnumNames();

            this.Binyan_Ivrit.Items.AddRange(binyanEnum);

            // does the same with Mussa
            table.Columns.Add("Mussa_Ivrit", typeof(string));

            // Mussa is filled from the same names as Guf.
            this.Mussa_Ivrit.Items.AddRange(gufEnum);

            // initializes all the Combobox's cells with values that match the records values
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // for each record in the table

                // gets the numerical Gizra value in the current record
                גזרה currentGizra = (גזרה)(Convert.ToInt32(table.Rows[i]["Gizra"]));
                // sets the gizra-combobox's cell of the current record to have the right values
                table.Rows[i]["Gizra_Ivrit"] = currentGizra.ToString();

                // same with Guf
                גוף currentGuf = (גוף)(Convert.ToInt32(table.Rows[i]["Guf"]));
                // A stored number with no enum member turns into its digits, which match no
                // combobox item and so raise DataError when displayed.
                table.Rows[i]["Guf_Ivrit"] = currentGuf.ToString();

                // same with Zeman
                זמן currentZeman = (זמן)(Convert.ToInt32(table.Rows[i]["Zeman"]));
                table.Rows[i]["Zeman_Ivrit"] = currentZeman.ToString();

                // same with Binyan
                בנין currentBinyan = (בנין)(Convert.ToInt32(table.Rows[i]["Binyan"]));
                table.Rows[i]["Binyan_Ivrit"] = currentBinyan.ToString();

                // same with Mussa
                currentGuf = (גוף)(Convert.ToInt32(table.Rows[i]["Mussa"]));
                table.Rows[i]["Mussa_Ivrit"] = currentGuf.ToString();
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // gets the rows from the datatable that have changed
            DataTable changedRows = table.GetChanges();

            // if there are some...
            if (changedRows != null)
            {
                // ...updates the database file
                connection.Open();
                try
                {
                    // Only the changed copy goes to the database. If Update throws, the connection
                    // is still closed, the exception propagates, and the form stays open with its
                    // edits.
                    adapter.Update(changedRows);
                }
                finally
                {
                    connection.Close();
                }

                // finalizes the changes
                table.AcceptChanges();
            }

            // closes the form
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // closes the form
            this.Close();
        }

        /// <summary>
        /// Handles value's changed in comboboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing until all five combobox columns exist, so edits fired while the grid is
            // still binding are ignored.
            if (dataGridView1.Columns.Contains("Gizra_Ivrit") &&
                dataGridView1.Columns.Contains("Guf_Ivrit") &&
                dataGridView1.Columns.Contains("Zeman_Ivrit") &&
                dataGridView1.Columns.Contains("Binyan_Ivrit") &&
                dataGridView1.Columns.Contains("Mussa_Ivrit"))
            {
                // according to the column edited, gets or sets the current Enum value
                if (e.ColumnIndex == dataGridView1.Columns["Gizra_Ivrit"].Index)
                {
                    string[] gizraEnum = Enum.GetNames(typeof(גזרה));
                    // Position in GetNames equals the enum value only while members run 0, 1, 2…
                    // in order. An unknown name gives -1.
                    dataGridView1.CurrentRow.Cells["Gizra"].Value = gizraEnum.ToList().IndexOf(dataGridView1.CurrentRow.Cells["Gizra_Ivrit"].Value.ToString());
                }
                else if (e.ColumnIndex == dataGridView1.Columns["Guf_Ivrit"].Index)
                {
                    string[] gufEnum = Enum.GetNames(typeof(גוף));
                    dataGridView1.CurrentRow.Cells["Guf"].Value = gufEnum.ToList().IndexOf(dataGridView1.CurrentRow.Cells["Guf_Ivrit"].Value.ToString());
                }
                else if (e.ColumnIndex == dataGridView1.Columns["Zeman_Ivrit"].Index)
                {
                    string[] zemanEnum = Enum.GetNames(typeof(זמן));
                    dataGridView1.CurrentRow.Cells["Zeman"].Value = zemanEnum.ToList().IndexOf(dataGridView1.CurrentRow.Cells["Zeman_Ivrit"].Value.ToString());
                }
                else if (e.ColumnIndex == dataGridView1.Columns["Binyan_Ivrit"].Index)
                {
                    string[] binyanEnum = Enum.GetNames(typeof(בנין));
                    dataGridView1.CurrentRow.Cells["Binyan"].Value = binyanEnum.ToList().IndexOf(dataGridView1.CurrentRow.Cells["Binyan_Ivrit"].Value.ToString());
                }
                else if (e.ColumnIndex == dataGridView1.Columns["Mussa_Ivrit"].Index)
                {
                    string[] gufEnum = Enum.GetNames(typeof(גוף));
                    dataGridView1.CurrentRow.Cells["Mussa"].Value = gufEnum.ToList().IndexOf(dataGridView1.CurrentRow.Cells["Mussa_Ivrit"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Mono's grid drops a row typed into its new row when the edit ends, so the row is
        /// committed to the table here; on .NET the grid commits it itself.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // New rows are committed only under Mono. On .NET this handler does nothing.
            DataRowView row = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (Type.GetType("Mono.Runtime") != null && row != null && row.IsNew)
                BindingContext[table].EndCurrentEdit();
        }

        /// <summary>
        /// Handling the event stops the grid's default error dialog. The message names the column
        /// header and shows the first cell, the Id, as the row number.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string columnName = dataGridView1.Columns[e.ColumnIndex].HeaderText;
            // Empty for a row whose Id cell is null.
            string row = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
            MessageBox.Show("שגיאת נתונים בעמודה \"" + columnName + "\" שורה מס' " + row, "שגיאת נתונים",
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
