namespace Nikkud
{
    partial class MishkalimTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Not_Dotted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dotted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Guf_Ivrit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Zeman_Ivrit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Binyan_Ivrit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Gizra_Ivrit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Mussa_Ivrit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Not_Dotted,
            this.Dotted,
            this.Guf_Ivrit,
            this.Zeman_Ivrit,
            this.Binyan_Ivrit,
            this.Gizra_Ivrit,
            this.Mussa_Ivrit});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowTemplate.Height = 33;
            this.dataGridView1.Size = new System.Drawing.Size(850, 227);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "מספר";
            this.Id.Name = "Id";
            this.Id.Width = 90;
            // 
            // Not_Dotted
            // 
            this.Not_Dotted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Not_Dotted.DataPropertyName = "Not_Dotted";
            this.Not_Dotted.HeaderText = "לא מנוקד";
            this.Not_Dotted.Name = "Not_Dotted";
            this.Not_Dotted.Width = 123;
            // 
            // Dotted
            // 
            this.Dotted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Dotted.DataPropertyName = "Dotted";
            this.Dotted.HeaderText = "מנוקד";
            this.Dotted.Name = "Dotted";
            this.Dotted.Width = 91;
            // 
            // Guf_Ivrit
            // 
            this.Guf_Ivrit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Guf_Ivrit.DataPropertyName = "Guf_Ivrit";
            this.Guf_Ivrit.HeaderText = "גוף";
            this.Guf_Ivrit.Name = "Guf_Ivrit";
            this.Guf_Ivrit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Guf_Ivrit.Width = 67;
            // 
            // Zeman_Ivrit
            // 
            this.Zeman_Ivrit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Zeman_Ivrit.DataPropertyName = "Zeman_Ivrit";
            this.Zeman_Ivrit.HeaderText = "זמן";
            this.Zeman_Ivrit.Name = "Zeman_Ivrit";
            this.Zeman_Ivrit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Zeman_Ivrit.Width = 68;
            // 
            // Binyan_Ivrit
            // 
            this.Binyan_Ivrit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Binyan_Ivrit.DataPropertyName = "Binyan_Ivrit";
            this.Binyan_Ivrit.HeaderText = "בניין";
            this.Binyan_Ivrit.Name = "Binyan_Ivrit";
            this.Binyan_Ivrit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Binyan_Ivrit.Width = 81;
            // 
            // Gizra_Ivrit
            // 
            this.Gizra_Ivrit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Gizra_Ivrit.DataPropertyName = "Gizra_Ivrit";
            this.Gizra_Ivrit.HeaderText = "גזרה";
            this.Gizra_Ivrit.MaxDropDownItems = 20;
            this.Gizra_Ivrit.Name = "Gizra_Ivrit";
            this.Gizra_Ivrit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gizra_Ivrit.Width = 80;
            // 
            // Mussa_Ivrit
            // 
            this.Mussa_Ivrit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Mussa_Ivrit.DataPropertyName = "Mussa_Ivrit";
            this.Mussa_Ivrit.HeaderText = "מושא";
            this.Mussa_Ivrit.Name = "Mussa_Ivrit";
            this.Mussa_Ivrit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Mussa_Ivrit.Width = 89;
            // 
            // SaveBtn
            // 
            this.SaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveBtn.Location = new System.Drawing.Point(775, 233);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveBtn.TabIndex = 1;
            this.SaveBtn.Text = "שמור וצא";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.Location = new System.Drawing.Point(694, 233);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "בטל";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // MishkalimTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 262);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.dataGridView1);
            this.Name = "MishkalimTable";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = "טבלת משקלים";
            this.Load += new System.EventHandler(this.MishkalimTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.OleDb.OleDbDataAdapter adapter;
        private System.Data.DataTable table;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Not_Dotted;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dotted;
        private System.Windows.Forms.DataGridViewComboBoxColumn Guf_Ivrit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Zeman_Ivrit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Binyan_Ivrit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Gizra_Ivrit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Mussa_Ivrit;
        private System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection();

    }
}
