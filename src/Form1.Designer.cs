namespace WindowsFormsApplication1
{
    partial class Form1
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
            this.btSelect = new System.Windows.Forms.Button();
            this.btExe = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(205, 458);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(119, 23);
            this.btSelect.TabIndex = 0;
            this.btSelect.Text = "选择文件所目录";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // btExe
            // 
            this.btExe.Location = new System.Drawing.Point(498, 432);
            this.btExe.Name = "btExe";
            this.btExe.Size = new System.Drawing.Size(155, 75);
            this.btExe.TabIndex = 2;
            this.btExe.Text = "开始伪原创";
            this.btExe.UseVisualStyleBackColor = true;
            this.btExe.Click += new System.EventHandler(this.btExe_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 12);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(842, 414);
            this.webBrowser1.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 519);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btExe);
            this.Controls.Add(this.btSelect);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "聚贤庄伪原创工具";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Button btExe;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
