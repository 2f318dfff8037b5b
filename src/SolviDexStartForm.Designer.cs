namespace SolviDex
{
    partial class SolviDexStartForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolviDexStartForm));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnSetObsanixId = new System.Windows.Forms.Button();
            this.btnObsanixSet = new System.Windows.Forms.Button();
            this.btnPathSetting = new System.Windows.Forms.Button();
            this.btnBaseSetting = new System.Windows.Forms.Button();
            this.groupRegistration = new System.Windows.Forms.GroupBox();
            this.btnPatternRegist = new System.Windows.Forms.Button();
            this.groupInspection = new System.Windows.Forms.GroupBox();
            this.btnPatternInspection = new System.Windows.Forms.Button();
            this.btnLogging = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupRegistration.SuspendLayout();
            this.groupInspection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnSetObsanixId);
            this.groupBox4.Controls.Add(this.btnObsanixSet);
            this.groupBox4.Controls.Add(this.btnPathSetting);
            this.groupBox4.Controls.Add(this.btnBaseSetting);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnSetObsanixId
            // 
            resources.ApplyResources(this.btnSetObsanixId, "btnSetObsanixId");
            this.btnSetObsanixId.Name = "btnSetObsanixId";
            this.btnSetObsanixId.UseVisualStyleBackColor = true;
            this.btnSetObsanixId.Click += new System.EventHandler(this.btnSetObsanixId_Click);
            // 
            // btnObsanixSet
            // 
            resources.ApplyResources(this.btnObsanixSet, "btnObsanixSet");
            this.btnObsanixSet.Name = "btnObsanixSet";
            this.btnObsanixSet.UseVisualStyleBackColor = true;
            this.btnObsanixSet.Click += new System.EventHandler(this.btnObsanixSet_Click);
            // 
            // btnPathSetting
            // 
            resources.ApplyResources(this.btnPathSetting, "btnPathSetting");
            this.btnPathSetting.Name = "btnPathSetting";
            this.btnPathSetting.UseVisualStyleBackColor = true;
            this.btnPathSetting.Click += new System.EventHandler(this.btnPathSetting_Click);
            // 
            // btnBaseSetting
            // 
            resources.ApplyResources(this.btnBaseSetting, "btnBaseSetting");
            this.btnBaseSetting.Name = "btnBaseSetting";
            this.btnBaseSetting.UseVisualStyleBackColor = true;
            this.btnBaseSetting.Click += new System.EventHandler(this.btnBaseSetting_Click);
            // 
            // groupRegistration
            // 
            resources.ApplyResources(this.groupRegistration, "groupRegistration");
            this.groupRegistration.Controls.Add(this.btnPatternRegist);
            this.groupRegistration.Name = "groupRegistration";
            this.groupRegistration.TabStop = false;
            // 
            // btnPatternRegist
            // 
            resources.ApplyResources(this.btnPatternRegist, "btnPatternRegist");
            this.btnPatternRegist.Name = "btnPatternRegist";
            this.btnPatternRegist.UseVisualStyleBackColor = true;
            this.btnPatternRegist.Click += new System.EventHandler(this.btnPatternRegist_Click);
            // 
            // groupInspection
            // 
            resources.ApplyResources(this.groupInspection, "groupInspection");
            this.groupInspection.Controls.Add(this.btnPatternInspection);
            this.groupInspection.Controls.Add(this.btnLogging);
            this.groupInspection.Name = "groupInspection";
            this.groupInspection.TabStop = false;
            // 
            // btnPatternInspection
            // 
            resources.ApplyResources(this.btnPatternInspection, "btnPatternInspection");
            this.btnPatternInspection.Name = "btnPatternInspection";
            this.btnPatternInspection.UseVisualStyleBackColor = true;
            this.btnPatternInspection.Click += new System.EventHandler(this.btnPatternInspection_Click);
            // 
            // btnLogging
            // 
            resources.ApplyResources(this.btnLogging, "btnLogging");
            this.btnLogging.Name = "btnLogging";
            this.btnLogging.UseVisualStyleBackColor = true;
            this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
            // 
            // btnEnd
            // 
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // SolviDexStartForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.groupInspection);
            this.Controls.Add(this.groupRegistration);
            this.Controls.Add(this.groupBox4);
            this.Name = "SolviDexStartForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolviDexStartFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SolviDexStartFrm_FormClosed);
            this.Load += new System.EventHandler(this.SolviDexStartFrm_Load);
            this.Shown += new System.EventHandler(this.SolviDexStartFrm_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SolviDexStartFrm_Paint);
            this.groupBox4.ResumeLayout(false);
            this.groupRegistration.ResumeLayout(false);
            this.groupInspection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnPathSetting;
        private System.Windows.Forms.Button btnBaseSetting;
        private System.Windows.Forms.GroupBox groupRegistration;
        private System.Windows.Forms.Button btnPatternRegist;
        private System.Windows.Forms.GroupBox groupInspection;
        private System.Windows.Forms.Button btnPatternInspection;
        private System.Windows.Forms.Button btnLogging;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnObsanixSet;
        private System.Windows.Forms.Button btnSetObsanixId;
    }
}
