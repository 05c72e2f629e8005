namespace WindowsApplication4
{
    partial class FormDatabase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabase));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.databaseListBox = new System.Windows.Forms.ListBox();
            this.cancelChooseDbBtn = new System.Windows.Forms.Button();
            this.saveDbBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.addDbBtn = new System.Windows.Forms.Button();
            this.newDatabaseText = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.databaseListBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // databaseListBox
            // 
            resources.ApplyResources(this.databaseListBox, "databaseListBox");
            this.databaseListBox.FormattingEnabled = true;
            this.databaseListBox.Name = "databaseListBox";
            this.databaseListBox.DoubleClick += new System.EventHandler(this.databaseListBox_DoubleClick);
            // 
            // cancelChooseDbBtn
            // 
            resources.ApplyResources(this.cancelChooseDbBtn, "cancelChooseDbBtn");
            this.cancelChooseDbBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelChooseDbBtn.Name = "cancelChooseDbBtn";
            this.cancelChooseDbBtn.UseVisualStyleBackColor = true;
            // 
            // saveDbBtn
            // 
            resources.ApplyResources(this.saveDbBtn, "saveDbBtn");
            this.saveDbBtn.Name = "saveDbBtn";
            this.saveDbBtn.UseVisualStyleBackColor = true;
            this.saveDbBtn.Click += new System.EventHandler(this.saveDbBtn_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.addDbBtn);
            this.groupBox2.Controls.Add(this.newDatabaseText);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // addDbBtn
            // 
            resources.ApplyResources(this.addDbBtn, "addDbBtn");
            this.addDbBtn.Name = "addDbBtn";
            this.addDbBtn.UseVisualStyleBackColor = true;
            this.addDbBtn.Click += new System.EventHandler(this.addDbBtn_Click);
            // 
            // newDatabaseText
            // 
            resources.ApplyResources(this.newDatabaseText, "newDatabaseText");
            this.newDatabaseText.Name = "newDatabaseText";
            // 
            // FormDatabase
            // 
            this.AcceptButton = this.saveDbBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelChooseDbBtn;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.saveDbBtn);
            this.Controls.Add(this.cancelChooseDbBtn);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormDatabase";
            this.Load += new System.EventHandler(this.FormDatabase_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox databaseListBox;
        private System.Windows.Forms.Button cancelChooseDbBtn;
        private System.Windows.Forms.Button saveDbBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button addDbBtn;
        private System.Windows.Forms.TextBox newDatabaseText;
    }
}
