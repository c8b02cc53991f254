namespace Nikkud
{
    partial class RulesOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RulesOptions" /> class.
        /// </summary>
        public RulesOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ודא שניתנים להדפסה רק מספרים
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaxResultsNumberTxt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // מתיר מחיקה והקשת מקשי מחיקה אחרים.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;

        }

        /// <summary>
        /// סגור את החלון ; ניקוד יבוצע לפי ההגדרות
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommitBtn_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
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
            this.OnePrefixKindCB = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MaxResultsNumberTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BenefitTxt = new System.Windows.Forms.TextBox();
            this.CommitBtn = new System.Windows.Forms.Button();
            this.StartDotFromBeginningCB = new System.Windows.Forms.CheckBox();
            this.FullKtivCB = new System.Windows.Forms.CheckBox();
            this.BenefitWordRb = new System.Windows.Forms.RadioButton();
            this.BenefitCharRb = new System.Windows.Forms.RadioButton();
            this.FirstLetterSpecCB = new System.Windows.Forms.CheckBox();
            this.StepOverDottedCB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // OnePrefixKindCB
            // 
            this.OnePrefixKindCB.AutoSize = true;
            this.OnePrefixKindCB.Checked = true;
            this.OnePrefixKindCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OnePrefixKindCB.Location = new System.Drawing.Point(8, 47);
            this.OnePrefixKindCB.Name = "OnePrefixKindCB";
            this.OnePrefixKindCB.Size = new System.Drawing.Size(200, 17);
            this.OnePrefixKindCB.TabIndex = 1;
            this.OnePrefixKindCB.Text = "תחילית אחת מכל סוג (טקסט קדום)";
            this.OnePrefixKindCB.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "מספר תוצאות מקסימלי";
            // 
            // MaxResultsNumberTxt
            // 
            this.MaxResultsNumberTxt.Location = new System.Drawing.Point(136, 74);
            this.MaxResultsNumberTxt.MaxLength = 10;
            this.MaxResultsNumberTxt.Name = "MaxResultsNumberTxt";
            this.MaxResultsNumberTxt.Size = new System.Drawing.Size(64, 20);
            this.MaxResultsNumberTxt.TabIndex = 2;
            this.MaxResultsNumberTxt.Text = "100";
            this.MaxResultsNumberTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxResultsNumberTxt_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "רווח (₪)";
            // 
            // BenefitTxt
            // 
            this.BenefitTxt.Location = new System.Drawing.Point(136, 105);
            this.BenefitTxt.Name = "BenefitTxt";
            this.BenefitTxt.Size = new System.Drawing.Size(64, 20);
            this.BenefitTxt.TabIndex = 5;
            this.BenefitTxt.Text = "0";
            // 
            // CommitBtn
            // 
            this.CommitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CommitBtn.Location = new System.Drawing.Point(133, 233);
            this.CommitBtn.Name = "CommitBtn";
            this.CommitBtn.Size = new System.Drawing.Size(75, 23);
            this.CommitBtn.TabIndex = 9;
            this.CommitBtn.Text = "אישור";
            this.CommitBtn.UseVisualStyleBackColor = true;
            this.CommitBtn.Click += new System.EventHandler(this.CommitBtn_Click);
            // 
            // StartDotFromBeginningCB
            // 
            this.StartDotFromBeginningCB.AutoSize = true;
            this.StartDotFromBeginningCB.Location = new System.Drawing.Point(8, 16);
            this.StartDotFromBeginningCB.Name = "StartDotFromBeginningCB";
            this.StartDotFromBeginningCB.Size = new System.Drawing.Size(135, 17);
            this.StartDotFromBeginningCB.TabIndex = 0;
            this.StartDotFromBeginningCB.Text = "התחל לנקד מההתחלה";
            this.StartDotFromBeginningCB.UseVisualStyleBackColor = true;
            // 
            // FullKtivCB
            // 
            this.FullKtivCB.AutoSize = true;
            this.FullKtivCB.Location = new System.Drawing.Point(8, 151);
            this.FullKtivCB.Name = "FullKtivCB";
            this.FullKtivCB.Size = new System.Drawing.Size(108, 17);
            this.FullKtivCB.TabIndex = 6;
            this.FullKtivCB.Text = "כתיב מלא בלבד";
            this.FullKtivCB.UseVisualStyleBackColor = true;
            // 
            // BenefitWordRb
            // 
            this.BenefitWordRb.AutoSize = true;
            this.BenefitWordRb.Checked = true;
            this.BenefitWordRb.Location = new System.Drawing.Point(58, 100);
            this.BenefitWordRb.Name = "BenefitWordRb";
            this.BenefitWordRb.Size = new System.Drawing.Size(58, 17);
            this.BenefitWordRb.TabIndex = 3;
            this.BenefitWordRb.TabStop = true;
            this.BenefitWordRb.Text = "למילה";
            this.BenefitWordRb.UseVisualStyleBackColor = true;
            // 
            // BenefitCharRb
            // 
            this.BenefitCharRb.AutoSize = true;
            this.BenefitCharRb.Location = new System.Drawing.Point(58, 123);
            this.BenefitCharRb.Name = "BenefitCharRb";
            this.BenefitCharRb.Size = new System.Drawing.Size(44, 17);
            this.BenefitCharRb.TabIndex = 4;
            this.BenefitCharRb.Text = "לתו";
            this.BenefitCharRb.UseVisualStyleBackColor = true;
            // 
            // FirstLetterSpecCB
            // 
            this.FirstLetterSpecCB.AutoSize = true;
            this.FirstLetterSpecCB.Location = new System.Drawing.Point(8, 174);
            this.FirstLetterSpecCB.Name = "FirstLetterSpecCB";
            this.FirstLetterSpecCB.Size = new System.Drawing.Size(164, 17);
            this.FirstLetterSpecCB.TabIndex = 7;
            this.FirstLetterSpecCB.Text = "אות ראשונה בעיצוב מיוחד";
            this.FirstLetterSpecCB.UseVisualStyleBackColor = true;
            // 
            // StepOverDottedCB
            // 
            this.StepOverDottedCB.AutoSize = true;
            this.StepOverDottedCB.Location = new System.Drawing.Point(8, 198);
            this.StepOverDottedCB.Name = "StepOverDottedCB";
            this.StepOverDottedCB.Size = new System.Drawing.Size(133, 17);
            this.StepOverDottedCB.TabIndex = 8;
            this.StepOverDottedCB.Text = "דלג על מילה מנוקדת";
            this.StepOverDottedCB.UseVisualStyleBackColor = true;
            // 
            // RulesOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 263);
            this.ControlBox = false;
            this.Controls.Add(this.StepOverDottedCB);
            this.Controls.Add(this.FirstLetterSpecCB);
            this.Controls.Add(this.BenefitCharRb);
            this.Controls.Add(this.BenefitWordRb);
            this.Controls.Add(this.FullKtivCB);
            this.Controls.Add(this.StartDotFromBeginningCB);
            this.Controls.Add(this.CommitBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BenefitTxt);
            this.Controls.Add(this.MaxResultsNumberTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OnePrefixKindCB);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RulesOptions";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "אפשרויות ניקוד";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// ניקוד לפי סוג התחילית - אחת מכל סוג
        /// </summary>
        public System.Windows.Forms.CheckBox OnePrefixKindCB;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// מספר תוצאות מקסימלי להצגה
        /// </summary>
        public System.Windows.Forms.TextBox MaxResultsNumberTxt;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// סך שקלים רלוונטיים להצגת התוצאות
        /// </summary>
        public System.Windows.Forms.TextBox BenefitTxt;
        private System.Windows.Forms.Button CommitBtn;
        /// <summary>
        /// התחל לנקד מההתחלה
        /// </summary>
        public System.Windows.Forms.CheckBox StartDotFromBeginningCB;
        /// <summary>
        /// כתיב מלא בלבד (י' באמצע לניקוד מילה ו-ו' מתחת לאות לניקוד שורש. (וציא')
        /// </summary>
        public System.Windows.Forms.CheckBox FullKtivCB;
        /// <summary>
        /// האם הרווח חוזר ממילה שלמה
        /// </summary>
        public System.Windows.Forms.RadioButton BenefitWordRb;
        /// <summary>
        /// האם הרווח חוזר מכל תו
        /// </summary>
        public System.Windows.Forms.RadioButton BenefitCharRb;
        /// <summary>
        /// קפוץ במילה מנוקדת
        /// </summary>
        public System.Windows.Forms.CheckBox StepOverDottedCB;
        /// <summary>
        ///  אות ראשונה בעיצוב מיוחד (קטקסט)
        /// </summary>
        public System.Windows.Forms.CheckBox FirstLetterSpecCB;
        #endregion
    }
}
