namespace SolviDex
{
    partial class PathSettingForm
    {
        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathSettingForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPatternPath = new System.Windows.Forms.Button();
            this.textPatternPath = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnLogPath = new System.Windows.Forms.Button();
            this.textLogPath = new System.Windows.Forms.TextBox();
            this.btnPathClose = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnPatternPath);
            this.groupBox1.Controls.Add(this.textPatternPath);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnPatternPath
            // 
            resources.ApplyResources(this.btnPatternPath, "btnPatternPath");
            this.btnPatternPath.Name = "btnPatternPath";
            this.btnPatternPath.UseVisualStyleBackColor = true;
            this.btnPatternPath.Click += new System.EventHandler(this.btnPatternPath_Click);
            // 
            // textPatternPath
            // 
            resources.ApplyResources(this.textPatternPath, "textPatternPath");
            this.textPatternPath.Name = "textPatternPath";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnLogPath);
            this.groupBox2.Controls.Add(this.textLogPath);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnLogPath
            // 
            resources.ApplyResources(this.btnLogPath, "btnLogPath");
            this.btnLogPath.Name = "btnLogPath";
            this.btnLogPath.UseVisualStyleBackColor = true;
            this.btnLogPath.Click += new System.EventHandler(this.btnLogPath_Click);
            // 
            // textLogPath
            // 
            resources.ApplyResources(this.textLogPath, "textLogPath");
            this.textLogPath.Name = "textLogPath";
            // 
            // btnPathClose
            // 
            resources.ApplyResources(this.btnPathClose, "btnPathClose");
            this.btnPathClose.Name = "btnPathClose";
            this.btnPathClose.UseVisualStyleBackColor = true;
            this.btnPathClose.Click += new System.EventHandler(this.btnPathClose_Click);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // PathSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPathClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PathSettingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PathSettingForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PathSettingForm_FormClosed);
            this.Load += new System.EventHandler(this.PathSettingForm_Load);
            this.Shown += new System.EventHandler(this.PathSettingForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPatternPath;
        private System.Windows.Forms.TextBox textPatternPath;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnLogPath;
        private System.Windows.Forms.TextBox textLogPath;
        private System.Windows.Forms.Button btnPathClose;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
