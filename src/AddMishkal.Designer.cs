namespace Nikkud
{
    public partial class AddMishkal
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
            this.IdTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NotDottedTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DottedTxt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TimeCB = new System.Windows.Forms.ComboBox();
            this.GufCB = new System.Windows.Forms.ComboBox();
            this.BinyanCB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.AddBTN = new System.Windows.Forms.Button();
            this.GizraCB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ObjectCB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // IdTxt
            // 
            this.IdTxt.Enabled = false;
            this.IdTxt.Location = new System.Drawing.Point(71, 11);
            this.IdTxt.Name = "IdTxt";
            this.IdTxt.Size = new System.Drawing.Size(65, 20);
            this.IdTxt.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "קוד:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "לא מנוקד:";
            // 
            // NotDottedTxt
            // 
            this.NotDottedTxt.Font = new System.Drawing.Font("David", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.NotDottedTxt.Location = new System.Drawing.Point(71, 37);
            this.NotDottedTxt.Name = "NotDottedTxt";
            this.NotDottedTxt.Size = new System.Drawing.Size(84, 25);
            this.NotDottedTxt.TabIndex = 1;
            this.NotDottedTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotDotted_DottedTxt_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "מנוקד:";
            // 
            // DottedTxt
            // 
            this.DottedTxt.Font = new System.Drawing.Font("David", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DottedTxt.Location = new System.Drawing.Point(71, 67);
            this.DottedTxt.Name = "DottedTxt";
            this.DottedTxt.Size = new System.Drawing.Size(84, 25);
            this.DottedTxt.TabIndex = 2;
            this.DottedTxt.Enter += new System.EventHandler(this.DottedTxt_Enter);
            this.DottedTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DottedTxt_KeyDown);
            this.DottedTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotDotted_DottedTxt_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "זמן:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "גוף:";
            // 
            // TimeCB
            // 
            this.TimeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeCB.FormattingEnabled = true;
            this.TimeCB.Items.AddRange(new object[] {
            "עבר",
            "בינוני",
            "עתיד",
            "ציווי",
            "שם הפועל",
            "שם פעולה",
            "מקור נטוי"});
            this.TimeCB.Location = new System.Drawing.Point(71, 124);
            this.TimeCB.Name = "TimeCB";
            this.TimeCB.Size = new System.Drawing.Size(113, 21);
            this.TimeCB.TabIndex = 4;
            // 
            // GufCB
            // 
            this.GufCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GufCB.FormattingEnabled = true;
            this.GufCB.Items.AddRange(new object[] {
            "ללא",
            "הטייה",
            "מדבר",
            "מדברים",
            "נוכח",
            "נוכחת",
            "נוכחים",
            "נוכחות",
            "נסתר",
            "נסתרת",
            "נסתרים",
            "נסתרות",
            "יחיד",
            "יחידה",
            "רבים",
            "רבות"});
            this.GufCB.Location = new System.Drawing.Point(71, 97);
            this.GufCB.Name = "GufCB";
            this.GufCB.Size = new System.Drawing.Size(84, 21);
            this.GufCB.TabIndex = 3;
            // 
            // BinyanCB
            // 
            this.BinyanCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BinyanCB.FormattingEnabled = true;
            this.BinyanCB.Items.AddRange(new object[] {
            "קל",
            "נפעל",
            "הפעיל",
            "הופעל",
            "פיעל",
            "פועל",
            "התפעל"});
            this.BinyanCB.Location = new System.Drawing.Point(71, 151);
            this.BinyanCB.Name = "BinyanCB";
            this.BinyanCB.Size = new System.Drawing.Size(84, 21);
            this.BinyanCB.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "בניין:";
            // 
            // AddBTN
            // 
            this.AddBTN.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AddBTN.Location = new System.Drawing.Point(71, 237);
            this.AddBTN.Name = "AddBTN";
            this.AddBTN.Size = new System.Drawing.Size(48, 23);
            this.AddBTN.TabIndex = 70;
            this.AddBTN.Text = "הוסף";
            this.AddBTN.UseVisualStyleBackColor = true;
            // 
            // GizraCB
            // 
            this.GizraCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GizraCB.FormattingEnabled = true;
            this.GizraCB.Items.AddRange(new object[] {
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
            this.GizraCB.Location = new System.Drawing.Point(71, 178);
            this.GizraCB.Name = "GizraCB";
            this.GizraCB.Size = new System.Drawing.Size(84, 21);
            this.GizraCB.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "גזרה:";
            // 
            // ObjectCB
            // 
            this.ObjectCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectCB.FormattingEnabled = true;
            this.ObjectCB.Items.AddRange(new object[] {
            "ללא",
            "הטייה",
            "מדבר",
            "מדברים",
            "נוכח",
            "נוכחת",
            "נוכחים",
            "נוכחות",
            "נסתר",
            "נסתרת",
            "נסתרים",
            "נסתרות",
            "יחיד",
            "יחידה",
            "רבים",
            "רבות"});
            this.ObjectCB.Location = new System.Drawing.Point(71, 205);
            this.ObjectCB.Name = "ObjectCB";
            this.ObjectCB.Size = new System.Drawing.Size(84, 21);
            this.ObjectCB.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "מושא:";
            // 
            // AddMishkal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(191, 272);
            this.Controls.Add(this.ObjectCB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.GizraCB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.AddBTN);
            this.Controls.Add(this.BinyanCB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.GufCB);
            this.Controls.Add(this.TimeCB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DottedTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NotDottedTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IdTxt);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMishkal";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "הוספת משקל";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddMishkalForm_FormClosing);
            this.Shown += new System.EventHandler(this.AddMishkalForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox IdTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NotDottedTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox TimeCB;
        private System.Windows.Forms.ComboBox GufCB;
        private System.Windows.Forms.ComboBox BinyanCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button AddBTN;
        public System.Windows.Forms.TextBox DottedTxt;
        private System.Windows.Forms.ComboBox GizraCB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ObjectCB;
        private System.Windows.Forms.Label label8;

    }
}
