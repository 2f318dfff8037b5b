namespace SolviDex
{
	partial class BaseSettingForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSettingForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnWorkerList = new System.Windows.Forms.Button();
			this.btnWorkerRegist = new System.Windows.Forms.Button();
			this.textWorker = new System.Windows.Forms.TextBox();
			this.lblWorker = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnReagentList = new System.Windows.Forms.Button();
			this.btnReagentRegist = new System.Windows.Forms.Button();
			this.textReagent = new System.Windows.Forms.TextBox();
			this.lblReagent = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnChipList = new System.Windows.Forms.Button();
			this.btnChipRegist = new System.Windows.Forms.Button();
			this.textChip = new System.Windows.Forms.TextBox();
			this.lblChip = new System.Windows.Forms.Label();
			this.btnBaseClose = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.btnWorkerList);
			this.groupBox1.Controls.Add(this.btnWorkerRegist);
			this.groupBox1.Controls.Add(this.textWorker);
			this.groupBox1.Controls.Add(this.lblWorker);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnWorkerList
			// 
			resources.ApplyResources(this.btnWorkerList, "btnWorkerList");
			this.btnWorkerList.Name = "btnWorkerList";
			this.btnWorkerList.UseVisualStyleBackColor = true;
			this.btnWorkerList.Click += new System.EventHandler(this.btnWorkerList_Click);
			// 
			// btnWorkerRegist
			// 
			resources.ApplyResources(this.btnWorkerRegist, "btnWorkerRegist");
			this.btnWorkerRegist.Name = "btnWorkerRegist";
			this.btnWorkerRegist.UseVisualStyleBackColor = true;
			this.btnWorkerRegist.Click += new System.EventHandler(this.btnWorkerRegist_Click);
			// 
			// textWorker
			// 
			resources.ApplyResources(this.textWorker, "textWorker");
			this.textWorker.Name = "textWorker";
			// 
			// lblWorker
			// 
			resources.ApplyResources(this.lblWorker, "lblWorker");
			this.lblWorker.Name = "lblWorker";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.btnReagentList);
			this.groupBox2.Controls.Add(this.btnReagentRegist);
			this.groupBox2.Controls.Add(this.textReagent);
			this.groupBox2.Controls.Add(this.lblReagent);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// btnReagentList
			// 
			resources.ApplyResources(this.btnReagentList, "btnReagentList");
			this.btnReagentList.Name = "btnReagentList";
			this.btnReagentList.UseVisualStyleBackColor = true;
			this.btnReagentList.Click += new System.EventHandler(this.btnReagentList_Click);
			// 
			// btnReagentRegist
			// 
			resources.ApplyResources(this.btnReagentRegist, "btnReagentRegist");
			this.btnReagentRegist.Name = "btnReagentRegist";
			this.btnReagentRegist.UseVisualStyleBackColor = true;
			this.btnReagentRegist.Click += new System.EventHandler(this.btnReagentRegist_Click);
			// 
			// textReagent
			// 
			resources.ApplyResources(this.textReagent, "textReagent");
			this.textReagent.Name = "textReagent";
			// 
			// lblReagent
			// 
			resources.ApplyResources(this.lblReagent, "lblReagent");
			this.lblReagent.Name = "lblReagent";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.btnChipList);
			this.groupBox3.Controls.Add(this.btnChipRegist);
			this.groupBox3.Controls.Add(this.textChip);
			this.groupBox3.Controls.Add(this.lblChip);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// btnChipList
			// 
			resources.ApplyResources(this.btnChipList, "btnChipList");
			this.btnChipList.Name = "btnChipList";
			this.btnChipList.UseVisualStyleBackColor = true;
			this.btnChipList.Click += new System.EventHandler(this.btnChipList_Click);
			// 
			// btnChipRegist
			// 
			resources.ApplyResources(this.btnChipRegist, "btnChipRegist");
			this.btnChipRegist.Name = "btnChipRegist";
			this.btnChipRegist.UseVisualStyleBackColor = true;
			this.btnChipRegist.Click += new System.EventHandler(this.btnChipRegist_Click);
			// 
			// textChip
			// 
			resources.ApplyResources(this.textChip, "textChip");
			this.textChip.Name = "textChip";
			// 
			// lblChip
			// 
			resources.ApplyResources(this.lblChip, "lblChip");
			this.lblChip.Name = "lblChip";
			// 
			// btnBaseClose
			// 
			resources.ApplyResources(this.btnBaseClose, "btnBaseClose");
			this.btnBaseClose.Name = "btnBaseClose";
			this.btnBaseClose.UseVisualStyleBackColor = true;
			this.btnBaseClose.Click += new System.EventHandler(this.btnBaseClose_Click);
			// 
			// BaseSettingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnBaseClose);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "BaseSettingForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseSettingForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseSettingForm_FormClosed);
			this.Load += new System.EventHandler(this.BaseSettingForm_Load);
			this.Shown += new System.EventHandler(this.BaseSettingForm_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnWorkerList;
		private System.Windows.Forms.Button btnWorkerRegist;
		private System.Windows.Forms.TextBox textWorker;
		private System.Windows.Forms.Label lblWorker;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnReagentList;
		private System.Windows.Forms.Button btnReagentRegist;
		private System.Windows.Forms.TextBox textReagent;
		private System.Windows.Forms.Label lblReagent;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnChipList;
		private System.Windows.Forms.Button btnChipRegist;
		private System.Windows.Forms.TextBox textChip;
		private System.Windows.Forms.Label lblChip;
		private System.Windows.Forms.Button btnBaseClose;
	}
}
