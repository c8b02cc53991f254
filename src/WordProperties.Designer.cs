namespace Nikkud
{
    partial class WordProperties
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
            this.Backbtn = new System.Windows.Forms.Button();
            this.txtSug = new System.Windows.Forms.Label();
            this.txtDotted = new System.Windows.Forms.Label();
            this.txtDottedOriginal = new System.Windows.Forms.Label();
            this.txtLastUpdated = new System.Windows.Forms.Label();
            this.txtShoresh = new System.Windows.Forms.Label();
            this.txtBinyan = new System.Windows.Forms.Label();
            this.txtGuf = new System.Windows.Forms.Label();
            this.txtZeman = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Backbtn
            // 
            this.Backbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Backbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Backbtn.Location = new System.Drawing.Point(393, 122);
            this.Backbtn.Name = "Backbtn";
            this.Backbtn.Size = new System.Drawing.Size(75, 23);
            this.Backbtn.TabIndex = 0;
            this.Backbtn.Text = "חזור";
            this.Backbtn.UseVisualStyleBackColor = true;
            this.Backbtn.Click += new System.EventHandler(this.Backbtn_Click);
            // 
            // txtSug
            // 
            this.txtSug.AutoSize = true;
            this.txtSug.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtSug.Location = new System.Drawing.Point(12, 35);
            this.txtSug.Name = "txtSug";
            this.txtSug.Size = new System.Drawing.Size(34, 18);
            this.txtSug.TabIndex = 1;
            this.txtSug.Text = "סוג: ";
            // 
            // txtDotted
            // 
            this.txtDotted.AutoSize = true;
            this.txtDotted.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtDotted.Location = new System.Drawing.Point(12, 9);
            this.txtDotted.Name = "txtDotted";
            this.txtDotted.Size = new System.Drawing.Size(0, 19);
            this.txtDotted.TabIndex = 3;
            // 
            // txtDottedOriginal
            // 
            this.txtDottedOriginal.AutoSize = true;
            this.txtDottedOriginal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtDottedOriginal.Location = new System.Drawing.Point(12, 63);
            this.txtDottedOriginal.Name = "txtDottedOriginal";
            this.txtDottedOriginal.Size = new System.Drawing.Size(105, 18);
            this.txtDottedOriginal.TabIndex = 5;
            this.txtDottedOriginal.Text = "מנוקדת במקור: ";
            // 
            // txtLastUpdated
            // 
            this.txtLastUpdated.AutoSize = true;
            this.txtLastUpdated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtLastUpdated.Location = new System.Drawing.Point(12, 91);
            this.txtLastUpdated.Name = "txtLastUpdated";
            this.txtLastUpdated.Size = new System.Drawing.Size(135, 18);
            this.txtLastUpdated.TabIndex = 6;
            this.txtLastUpdated.Text = "תאריך בחירה אחרון: ";
            // 
            // txtShoresh
            // 
            this.txtShoresh.AutoSize = true;
            this.txtShoresh.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtShoresh.Location = new System.Drawing.Point(351, 7);
            this.txtShoresh.Name = "txtShoresh";
            this.txtShoresh.Size = new System.Drawing.Size(49, 18);
            this.txtShoresh.TabIndex = 7;
            this.txtShoresh.Text = "שורש: ";
            // 
            // txtBinyan
            // 
            this.txtBinyan.AutoSize = true;
            this.txtBinyan.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtBinyan.Location = new System.Drawing.Point(351, 63);
            this.txtBinyan.Name = "txtBinyan";
            this.txtBinyan.Size = new System.Drawing.Size(40, 18);
            this.txtBinyan.TabIndex = 8;
            this.txtBinyan.Text = "בניין: ";
            // 
            // txtGuf
            // 
            this.txtGuf.AutoSize = true;
            this.txtGuf.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtGuf.Location = new System.Drawing.Point(351, 35);
            this.txtGuf.Name = "txtGuf";
            this.txtGuf.Size = new System.Drawing.Size(34, 18);
            this.txtGuf.TabIndex = 9;
            this.txtGuf.Text = "גוף: ";
            // 
            // txtZeman
            // 
            this.txtZeman.AutoSize = true;
            this.txtZeman.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtZeman.Location = new System.Drawing.Point(351, 91);
            this.txtZeman.Name = "txtZeman";
            this.txtZeman.Size = new System.Drawing.Size(35, 18);
            this.txtZeman.TabIndex = 10;
            this.txtZeman.Text = "זמן: ";
            // 
            // WordProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.Backbtn;
            this.ClientSize = new System.Drawing.Size(480, 157);
            this.Controls.Add(this.txtZeman);
            this.Controls.Add(this.txtGuf);
            this.Controls.Add(this.txtBinyan);
            this.Controls.Add(this.txtShoresh);
            this.Controls.Add(this.txtLastUpdated);
            this.Controls.Add(this.txtDottedOriginal);
            this.Controls.Add(this.txtDotted);
            this.Controls.Add(this.txtSug);
            this.Controls.Add(this.Backbtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WordProperties";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "פרטי מלה";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Backbtn;
        private System.Windows.Forms.Label txtSug;
        private System.Windows.Forms.Label txtDotted;
        private System.Windows.Forms.Label txtDottedOriginal;
        private System.Windows.Forms.Label txtLastUpdated;
        private System.Windows.Forms.Label txtShoresh;
        private System.Windows.Forms.Label txtBinyan;
        private System.Windows.Forms.Label txtGuf;
        private System.Windows.Forms.Label txtZeman;
    }
}
