namespace Nikkud
{
    partial class Form1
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DotMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AddShoreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMishkalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShorashimTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MishkalimTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RegisterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DocumentBox = new System.Windows.Forms.RichTextBox();
            this.OptionsList = new System.Windows.Forms.ListBox();
            this.CurrentWordLbl = new System.Windows.Forms.Label();
            this.ProfitLbl = new System.Windows.Forms.Label();
            this.SkipBtn = new System.Windows.Forms.Button();
            this.UndoBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.MarkBtn = new System.Windows.Forms.Button();
            this.PropertiesBtn = new System.Windows.Forms.Button();
            this.AddWordBtn = new System.Windows.Forms.Button();
            this.ChangeWordBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.DotMenu,
            this.DataMenu,
            this.RegisterMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMenuItem,
            this.SaveMenuItem,
            this.SaveAsMenuItem});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Text = "קובץ";
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Name = "OpenMenuItem";
            this.OpenMenuItem.Text = "פתח";
            this.OpenMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.Text = "שמור";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Name = "SaveAsMenuItem";
            this.SaveAsMenuItem.Text = "שמור בשם";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
            // 
            // DotMenu
            // 
            this.DotMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartMenuItem});
            this.DotMenu.Name = "DotMenu";
            this.DotMenu.Text = "ניקוד";
            // 
            // StartMenuItem
            // 
            this.StartMenuItem.Name = "StartMenuItem";
            this.StartMenuItem.Text = "התחל";
            this.StartMenuItem.Click += new System.EventHandler(this.StartMenuItem_Click);
            // 
            // DataMenu
            // 
            this.DataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddShoreshMenuItem,
            this.AddMishkalMenuItem,
            this.SaveDataMenuItem,
            this.ShorashimTableMenuItem,
            this.MishkalimTableMenuItem});
            this.DataMenu.Name = "DataMenu";
            this.DataMenu.Text = "מאגר";
            // 
            // AddShoreshMenuItem
            // 
            this.AddShoreshMenuItem.Name = "AddShoreshMenuItem";
            this.AddShoreshMenuItem.Text = "הוסף שורש";
            this.AddShoreshMenuItem.Click += new System.EventHandler(this.AddShoreshMenuItem_Click);
            // 
            // AddMishkalMenuItem
            // 
            this.AddMishkalMenuItem.Name = "AddMishkalMenuItem";
            this.AddMishkalMenuItem.Text = "הוסף משקל";
            this.AddMishkalMenuItem.Click += new System.EventHandler(this.AddMishkalMenuItem_Click);
            // 
            // SaveDataMenuItem
            // 
            this.SaveDataMenuItem.Name = "SaveDataMenuItem";
            this.SaveDataMenuItem.Text = "שמור מאגר";
            this.SaveDataMenuItem.Click += new System.EventHandler(this.SaveDataMenuItem_Click);
            // 
            // ShorashimTableMenuItem
            // 
            this.ShorashimTableMenuItem.Name = "ShorashimTableMenuItem";
            this.ShorashimTableMenuItem.Text = "טבלת שורשים";
            this.ShorashimTableMenuItem.Click += new System.EventHandler(this.ShorashimTableMenuItem_Click);
            // 
            // MishkalimTableMenuItem
            // 
            this.MishkalimTableMenuItem.Name = "MishkalimTableMenuItem";
            this.MishkalimTableMenuItem.Text = "טבלת משקלים";
            this.MishkalimTableMenuItem.Click += new System.EventHandler(this.MishkalimTableMenuItem_Click);
            // 
            // RegisterMenuItem
            // 
            this.RegisterMenuItem.Name = "RegisterMenuItem";
            this.RegisterMenuItem.Text = "רישום";
            this.RegisterMenuItem.Click += new System.EventHandler(this.RegisterMenuItem_Click);
            // 
            // DocumentBox
            // 
            this.DocumentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DocumentBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.DocumentBox.HideSelection = false;
            this.DocumentBox.Location = new System.Drawing.Point(230, 32);
            this.DocumentBox.Name = "DocumentBox";
            this.DocumentBox.Size = new System.Drawing.Size(518, 436);
            this.DocumentBox.TabIndex = 1;
            this.DocumentBox.Text = "";
            // 
            // CurrentWordLbl
            // 
            this.CurrentWordLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.CurrentWordLbl.Location = new System.Drawing.Point(12, 32);
            this.CurrentWordLbl.Name = "CurrentWordLbl";
            this.CurrentWordLbl.Size = new System.Drawing.Size(206, 30);
            this.CurrentWordLbl.TabIndex = 2;
            // 
            // OptionsList
            // 
            this.OptionsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.OptionsList.DisplayMember = "Dotted";
            this.OptionsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.OptionsList.IntegralHeight = false;
            this.OptionsList.Location = new System.Drawing.Point(12, 66);
            this.OptionsList.Name = "OptionsList";
            this.OptionsList.Size = new System.Drawing.Size(206, 248);
            this.OptionsList.TabIndex = 3;
            this.OptionsList.DoubleClick += new System.EventHandler(this.OptionsList_DoubleClick);
            this.OptionsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsList_KeyDown);
            // 
            // SkipBtn
            // 
            this.SkipBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SkipBtn.Location = new System.Drawing.Point(12, 322);
            this.SkipBtn.Name = "SkipBtn";
            this.SkipBtn.Size = new System.Drawing.Size(100, 24);
            this.SkipBtn.TabIndex = 4;
            this.SkipBtn.Text = "דלג";
            this.SkipBtn.UseVisualStyleBackColor = true;
            this.SkipBtn.Click += new System.EventHandler(this.SkipBtn_Click);
            // 
            // UndoBtn
            // 
            this.UndoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UndoBtn.Location = new System.Drawing.Point(118, 322);
            this.UndoBtn.Name = "UndoBtn";
            this.UndoBtn.Size = new System.Drawing.Size(100, 24);
            this.UndoBtn.TabIndex = 5;
            this.UndoBtn.Text = "בטל";
            this.UndoBtn.UseVisualStyleBackColor = true;
            this.UndoBtn.Click += new System.EventHandler(this.UndoBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StopBtn.Location = new System.Drawing.Point(12, 352);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(100, 24);
            this.StopBtn.TabIndex = 6;
            this.StopBtn.Text = "עצור";
            this.StopBtn.UseVisualStyleBackColor = true;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // MarkBtn
            // 
            this.MarkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MarkBtn.Location = new System.Drawing.Point(118, 352);
            this.MarkBtn.Name = "MarkBtn";
            this.MarkBtn.Size = new System.Drawing.Size(100, 24);
            this.MarkBtn.TabIndex = 7;
            this.MarkBtn.Text = "ספק";
            this.MarkBtn.UseVisualStyleBackColor = true;
            this.MarkBtn.Click += new System.EventHandler(this.MarkBtn_Click);
            // 
            // PropertiesBtn
            // 
            this.PropertiesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PropertiesBtn.Location = new System.Drawing.Point(12, 382);
            this.PropertiesBtn.Name = "PropertiesBtn";
            this.PropertiesBtn.Size = new System.Drawing.Size(100, 24);
            this.PropertiesBtn.TabIndex = 8;
            this.PropertiesBtn.Text = "מאפיינים";
            this.PropertiesBtn.UseVisualStyleBackColor = true;
            this.PropertiesBtn.Click += new System.EventHandler(this.PropertiesBtn_Click);
            // 
            // AddWordBtn
            // 
            this.AddWordBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddWordBtn.Location = new System.Drawing.Point(118, 382);
            this.AddWordBtn.Name = "AddWordBtn";
            this.AddWordBtn.Size = new System.Drawing.Size(100, 24);
            this.AddWordBtn.TabIndex = 9;
            this.AddWordBtn.Text = "הוסף מילה";
            this.AddWordBtn.UseVisualStyleBackColor = true;
            this.AddWordBtn.Click += new System.EventHandler(this.AddWordBtn_Click);
            // 
            // ChangeWordBtn
            // 
            this.ChangeWordBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChangeWordBtn.Location = new System.Drawing.Point(12, 412);
            this.ChangeWordBtn.Name = "ChangeWordBtn";
            this.ChangeWordBtn.Size = new System.Drawing.Size(100, 24);
            this.ChangeWordBtn.TabIndex = 10;
            this.ChangeWordBtn.Text = "שנה מילה";
            this.ChangeWordBtn.UseVisualStyleBackColor = true;
            this.ChangeWordBtn.Click += new System.EventHandler(this.ChangeWordBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeleteBtn.Location = new System.Drawing.Point(118, 412);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(100, 24);
            this.DeleteBtn.TabIndex = 11;
            this.DeleteBtn.Text = "מחק";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // ProfitLbl
            // 
            this.ProfitLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ProfitLbl.AutoSize = true;
            this.ProfitLbl.Location = new System.Drawing.Point(12, 446);
            this.ProfitLbl.Name = "ProfitLbl";
            this.ProfitLbl.Size = new System.Drawing.Size(60, 13);
            this.ProfitLbl.TabIndex = 12;
            this.ProfitLbl.Text = "רווח: 0 ₪";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.ProfitLbl);
            this.Controls.Add(this.DeleteBtn);
            this.Controls.Add(this.ChangeWordBtn);
            this.Controls.Add(this.AddWordBtn);
            this.Controls.Add(this.PropertiesBtn);
            this.Controls.Add(this.MarkBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.UndoBtn);
            this.Controls.Add(this.SkipBtn);
            this.Controls.Add(this.OptionsList);
            this.Controls.Add(this.CurrentWordLbl);
            this.Controls.Add(this.DocumentBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ניקוד";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DotMenu;
        private System.Windows.Forms.ToolStripMenuItem StartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataMenu;
        private System.Windows.Forms.ToolStripMenuItem AddShoreshMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMishkalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveDataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShorashimTableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MishkalimTableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RegisterMenuItem;
        internal System.Windows.Forms.RichTextBox DocumentBox;
        internal System.Windows.Forms.ListBox OptionsList;
        private System.Windows.Forms.Label CurrentWordLbl;
        internal System.Windows.Forms.Label ProfitLbl;
        private System.Windows.Forms.Button SkipBtn;
        private System.Windows.Forms.Button UndoBtn;
        private System.Windows.Forms.Button StopBtn;
        private System.Windows.Forms.Button MarkBtn;
        private System.Windows.Forms.Button PropertiesBtn;
        private System.Windows.Forms.Button AddWordBtn;
        private System.Windows.Forms.Button ChangeWordBtn;
        private System.Windows.Forms.Button DeleteBtn;
    }
}
