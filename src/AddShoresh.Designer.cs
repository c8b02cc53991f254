namespace Nikkud
{
    public partial class AddShoresh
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
            this.ShoreshTxt = new System.Windows.Forms.TextBox();
            this.GizraCb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AddBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.DottedTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ShoreshTxt
            // 
            this.ShoreshTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.ShoreshTxt.Location = new System.Drawing.Point(4, 19);
            this.ShoreshTxt.Name = "ShoreshTxt";
            this.ShoreshTxt.Size = new System.Drawing.Size(91, 32);
            this.ShoreshTxt.TabIndex = 0;
            this.ShoreshTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShoreshTxt_KeyPress);
            // 
            // GizraCb
            // 
            this.GizraCb.FormattingEnabled = true;
            this.GizraCb.Items.AddRange(new object[] {
            "הכל",
            "חפ\"ן",
            "חפי\"ץ",
            "נל\"ה",
            "מרובע",
            "נע\"ו",
            "כפולים",
            "נפ\"י",
            "חפ\"ן ונל\"ה",
            "נפ\"י ונל\"ה"});
            this.GizraCb.Location = new System.Drawing.Point(104, 32);
            this.GizraCb.Name = "GizraCb";
            this.GizraCb.Size = new System.Drawing.Size(75, 21);
            this.GizraCb.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "גזרה:";
            // 
            // AddBtn
            // 
            this.AddBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AddBtn.Location = new System.Drawing.Point(12, 59);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(75, 23);
            this.AddBtn.TabIndex = 3;
            this.AddBtn.Text = "הוסף";
            this.AddBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(104, 59);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "בטל";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // DottedTxt
            // 
            this.DottedTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DottedTxt.Location = new System.Drawing.Point(97, 19);
            this.DottedTxt.Name = "DottedTxt";
            this.DottedTxt.Size = new System.Drawing.Size(90, 32);
            this.DottedTxt.TabIndex = 1;
            this.DottedTxt.Enter += new System.EventHandler(this.DottedTxt_Enter);
            this.DottedTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DottedTxt_KeyDown);
            this.DottedTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DottedTxt_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "label3";
            // 
            // AddShoresh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(191, 87);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DottedTxt);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.AddBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GizraCb);
            this.Controls.Add(this.ShoreshTxt);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddShoresh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "הוספת שורש";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddShoresh_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.Button CancelBtn;
        public System.Windows.Forms.TextBox ShoreshTxt;
        public System.Windows.Forms.TextBox DottedTxt;
        public System.Windows.Forms.ComboBox GizraCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

    }
}
