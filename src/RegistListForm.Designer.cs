namespace SolviDex
{
    partial class RegistListForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistListForm));
            this.btnListClose = new System.Windows.Forms.Button();
            this.btnDeleteMember = new System.Windows.Forms.Button();
            this.listRegistMember = new System.Windows.Forms.ListBox();
            this.lblRegistName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // btnListClose
            //
            resources.ApplyResources(this.btnListClose, "btnListClose");
            this.btnListClose.Name = "btnListClose";
            this.btnListClose.UseVisualStyleBackColor = true;
            this.btnListClose.Click += new System.EventHandler(this.btnListClose_Click);
            //
            // btnDeleteMember
            //
            resources.ApplyResources(this.btnDeleteMember, "btnDeleteMember");
            this.btnDeleteMember.Name = "btnDeleteMember";
            this.btnDeleteMember.UseVisualStyleBackColor = true;
            this.btnDeleteMember.Click += new System.EventHandler(this.btnDeleteMember_Click);
            //
            // listRegistMember
            //
            resources.ApplyResources(this.listRegistMember, "listRegistMember");
            this.listRegistMember.FormattingEnabled = true;
            this.listRegistMember.Name = "listRegistMember";
            //
            // lblRegistName
            //
            resources.ApplyResources(this.lblRegistName, "lblRegistName");
            this.lblRegistName.Name = "lblRegistName";
            //
            // RegistListForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnListClose);
            this.Controls.Add(this.btnDeleteMember);
            this.Controls.Add(this.listRegistMember);
            this.Controls.Add(this.lblRegistName);
            this.Name = "RegistListForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegistListForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RegistListForm_FormClosed);
            this.Load += new System.EventHandler(this.RegistListForm_Load);
            this.Shown += new System.EventHandler(this.RegistListForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnListClose;
        private System.Windows.Forms.Button btnDeleteMember;
        private System.Windows.Forms.ListBox listRegistMember;
        private System.Windows.Forms.Label lblRegistName;
    }
}
