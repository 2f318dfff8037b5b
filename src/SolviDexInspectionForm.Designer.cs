namespace SolviDex
{
    partial class SolviDexInspectionForm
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblObsanix = new System.Windows.Forms.Label();
            this.lblWorker = new System.Windows.Forms.Label();
            this.lblReagent = new System.Windows.Forms.Label();
            this.lblChip = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.lblExhaustSpeed = new System.Windows.Forms.Label();
            this.lblSuckBackSpeed = new System.Windows.Forms.Label();
            this.lblObsanixValue = new System.Windows.Forms.Label();
            this.lblBikou = new System.Windows.Forms.Label();
            this.lblPatternFile = new System.Windows.Forms.Label();
            this.lblSequenceTitle = new System.Windows.Forms.Label();
            this.lblTimesTitle = new System.Windows.Forms.Label();
            this.lblTotalTitle = new System.Windows.Forms.Label();
            this.lblSequence = new System.Windows.Forms.Label();
            this.lblTimes = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cmbObsanix = new System.Windows.Forms.ComboBox();
            this.cmbWorker = new System.Windows.Forms.ComboBox();
            this.cmbReagent = new System.Windows.Forms.ComboBox();
            this.cmbChip = new System.Windows.Forms.ComboBox();
            this.textTemperature = new System.Windows.Forms.TextBox();
            this.textHumidity = new System.Windows.Forms.TextBox();
            this.textBikou = new System.Windows.Forms.TextBox();
            this.textPatternFile = new System.Windows.Forms.TextBox();
            this.numExhaustSpeed = new System.Windows.Forms.NumericUpDown();
            this.numSuckBackSpeed = new System.Windows.Forms.NumericUpDown();
            this.numObsanixValue = new System.Windows.Forms.NumericUpDown();
            this.btnPatternFile = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.m_SerialPort = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numExhaustSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSuckBackSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numObsanixValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblObsanix
            // 
            this.lblObsanix.AutoSize = true;
            this.lblObsanix.Location = new System.Drawing.Point(12, 18);
            this.lblObsanix.Name = "lblObsanix";
            this.lblObsanix.Text = "キット";
            // 
            // lblWorker
            // 
            this.lblWorker.AutoSize = true;
            this.lblWorker.Location = new System.Drawing.Point(12, 48);
            this.lblWorker.Name = "lblWorker";
            this.lblWorker.Text = "作業者";
            // 
            // lblReagent
            // 
            this.lblReagent.AutoSize = true;
            this.lblReagent.Location = new System.Drawing.Point(12, 78);
            this.lblReagent.Name = "lblReagent";
            this.lblReagent.Text = "試薬";
            // 
            // lblChip
            // 
            this.lblChip.AutoSize = true;
            this.lblChip.Location = new System.Drawing.Point(12, 108);
            this.lblChip.Name = "lblChip";
            this.lblChip.Text = "チップ";
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Location = new System.Drawing.Point(12, 138);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Text = "作業温度(℃)";
            // 
            // lblHumidity
            // 
            this.lblHumidity.AutoSize = true;
            this.lblHumidity.Location = new System.Drawing.Point(12, 168);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Text = "相対湿度(%)";
            // 
            // lblExhaustSpeed
            // 
            this.lblExhaustSpeed.AutoSize = true;
            this.lblExhaustSpeed.Location = new System.Drawing.Point(12, 198);
            this.lblExhaustSpeed.Name = "lblExhaustSpeed";
            this.lblExhaustSpeed.Text = "吐出速度";
            // 
            // lblSuckBackSpeed
            // 
            this.lblSuckBackSpeed.AutoSize = true;
            this.lblSuckBackSpeed.Location = new System.Drawing.Point(12, 228);
            this.lblSuckBackSpeed.Name = "lblSuckBackSpeed";
            this.lblSuckBackSpeed.Text = "吸引速度";
            // 
            // lblObsanixValue
            // 
            this.lblObsanixValue.AutoSize = true;
            this.lblObsanixValue.Location = new System.Drawing.Point(12, 258);
            this.lblObsanixValue.Name = "lblObsanixValue";
            this.lblObsanixValue.Text = "チップ容量(ul)";
            // 
            // lblBikou
            // 
            this.lblBikou.AutoSize = true;
            this.lblBikou.Location = new System.Drawing.Point(12, 288);
            this.lblBikou.Name = "lblBikou";
            this.lblBikou.Text = "備考";
            // 
            // lblPatternFile
            // 
            this.lblPatternFile.AutoSize = true;
            this.lblPatternFile.Location = new System.Drawing.Point(12, 358);
            this.lblPatternFile.Name = "lblPatternFile";
            this.lblPatternFile.Text = "吐出テスト条件";
            // 
            // lblSequenceTitle
            // 
            this.lblSequenceTitle.AutoSize = true;
            this.lblSequenceTitle.Location = new System.Drawing.Point(12, 393);
            this.lblSequenceTitle.Name = "lblSequenceTitle";
            this.lblSequenceTitle.Text = "次の動作";
            // 
            // lblTimesTitle
            // 
            this.lblTimesTitle.AutoSize = true;
            this.lblTimesTitle.Location = new System.Drawing.Point(180, 393);
            this.lblTimesTitle.Name = "lblTimesTitle";
            this.lblTimesTitle.Text = "実行回数";
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.AutoSize = true;
            this.lblTotalTitle.Location = new System.Drawing.Point(340, 393);
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.Text = "総吐出量(ul)";
            // 
            // lblSequence
            // 
            this.lblSequence.AutoSize = true;
            this.lblSequence.Location = new System.Drawing.Point(100, 393);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Text = "";
            // 
            // lblTimes
            // 
            this.lblTimes.AutoSize = true;
            this.lblTimes.Location = new System.Drawing.Point(260, 393);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Text = "";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(440, 393);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "";
            // 
            // cmbObsanix
            // 
            this.cmbObsanix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObsanix.Location = new System.Drawing.Point(130, 15);
            this.cmbObsanix.Name = "cmbObsanix";
            this.cmbObsanix.Size = new System.Drawing.Size(300, 20);
            // 
            // cmbWorker
            // 
            this.cmbWorker.Location = new System.Drawing.Point(130, 45);
            this.cmbWorker.Name = "cmbWorker";
            this.cmbWorker.Size = new System.Drawing.Size(200, 20);
            // 
            // cmbReagent
            // 
            this.cmbReagent.Location = new System.Drawing.Point(130, 75);
            this.cmbReagent.Name = "cmbReagent";
            this.cmbReagent.Size = new System.Drawing.Size(200, 20);
            // 
            // cmbChip
            // 
            this.cmbChip.Location = new System.Drawing.Point(130, 105);
            this.cmbChip.Name = "cmbChip";
            this.cmbChip.Size = new System.Drawing.Size(200, 20);
            // 
            // textTemperature
            // 
            this.textTemperature.Location = new System.Drawing.Point(130, 135);
            this.textTemperature.Name = "textTemperature";
            this.textTemperature.Size = new System.Drawing.Size(80, 20);
            // 
            // textHumidity
            // 
            this.textHumidity.Location = new System.Drawing.Point(130, 165);
            this.textHumidity.Name = "textHumidity";
            this.textHumidity.Size = new System.Drawing.Size(80, 20);
            // 
            // textBikou
            // 
            this.textBikou.Multiline = true;
            this.textBikou.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBikou.Location = new System.Drawing.Point(130, 285);
            this.textBikou.Name = "textBikou";
            this.textBikou.Size = new System.Drawing.Size(300, 60);
            // 
            // textPatternFile
            // 
            this.textPatternFile.ReadOnly = true;
            this.textPatternFile.Location = new System.Drawing.Point(130, 355);
            this.textPatternFile.Name = "textPatternFile";
            this.textPatternFile.Size = new System.Drawing.Size(300, 20);
            // 
            // numExhaustSpeed
            // 
            this.numExhaustSpeed.Location = new System.Drawing.Point(130, 195);
            this.numExhaustSpeed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numExhaustSpeed.Name = "numExhaustSpeed";
            this.numExhaustSpeed.Size = new System.Drawing.Size(80, 20);
            // 
            // numSuckBackSpeed
            // 
            this.numSuckBackSpeed.Location = new System.Drawing.Point(130, 225);
            this.numSuckBackSpeed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numSuckBackSpeed.Name = "numSuckBackSpeed";
            this.numSuckBackSpeed.Size = new System.Drawing.Size(80, 20);
            // 
            // numObsanixValue
            // 
            this.numObsanixValue.Location = new System.Drawing.Point(130, 255);
            this.numObsanixValue.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numObsanixValue.Name = "numObsanixValue";
            this.numObsanixValue.Size = new System.Drawing.Size(80, 20);
            // 
            // btnPatternFile
            // 
            this.btnPatternFile.Location = new System.Drawing.Point(440, 353);
            this.btnPatternFile.Name = "btnPatternFile";
            this.btnPatternFile.Size = new System.Drawing.Size(80, 25);
            this.btnPatternFile.Text = "参照";
            this.btnPatternFile.UseVisualStyleBackColor = true;
            this.btnPatternFile.Click += new System.EventHandler(this.btnPatternFile_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 425);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 30);
            this.btnStart.Text = "開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(118, 425);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 30);
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Enabled = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(448, 425);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // m_SerialPort
            // 
            this.m_SerialPort.ReadTimeout = 3000;
            this.m_SerialPort.WriteTimeout = 1000;
            // 
            // SolviDexInspectionForm
            // 
            this.ClientSize = new System.Drawing.Size(560, 467);
            this.Controls.Add(this.lblObsanix);
            this.Controls.Add(this.lblWorker);
            this.Controls.Add(this.lblReagent);
            this.Controls.Add(this.lblChip);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.lblHumidity);
            this.Controls.Add(this.lblExhaustSpeed);
            this.Controls.Add(this.lblSuckBackSpeed);
            this.Controls.Add(this.lblObsanixValue);
            this.Controls.Add(this.lblBikou);
            this.Controls.Add(this.lblPatternFile);
            this.Controls.Add(this.lblSequenceTitle);
            this.Controls.Add(this.lblTimesTitle);
            this.Controls.Add(this.lblTotalTitle);
            this.Controls.Add(this.lblSequence);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.cmbObsanix);
            this.Controls.Add(this.cmbWorker);
            this.Controls.Add(this.cmbReagent);
            this.Controls.Add(this.cmbChip);
            this.Controls.Add(this.textTemperature);
            this.Controls.Add(this.textHumidity);
            this.Controls.Add(this.textBikou);
            this.Controls.Add(this.textPatternFile);
            this.Controls.Add(this.numExhaustSpeed);
            this.Controls.Add(this.numSuckBackSpeed);
            this.Controls.Add(this.numObsanixValue);
            this.Controls.Add(this.btnPatternFile);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolviDexInspectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "吐出テスト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolviDexInspectionForm_FormClosing);
            this.Load += new System.EventHandler(this.SolviDexInspectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numExhaustSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSuckBackSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numObsanixValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblObsanix;
        private System.Windows.Forms.Label lblWorker;
        private System.Windows.Forms.Label lblReagent;
        private System.Windows.Forms.Label lblChip;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label lblHumidity;
        private System.Windows.Forms.Label lblExhaustSpeed;
        private System.Windows.Forms.Label lblSuckBackSpeed;
        private System.Windows.Forms.Label lblObsanixValue;
        private System.Windows.Forms.Label lblBikou;
        private System.Windows.Forms.Label lblPatternFile;
        private System.Windows.Forms.Label lblSequenceTitle;
        private System.Windows.Forms.Label lblTimesTitle;
        private System.Windows.Forms.Label lblTotalTitle;
        private System.Windows.Forms.Label lblSequence;
        private System.Windows.Forms.Label lblTimes;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ComboBox cmbObsanix;
        private System.Windows.Forms.ComboBox cmbWorker;
        private System.Windows.Forms.ComboBox cmbReagent;
        private System.Windows.Forms.ComboBox cmbChip;
        private System.Windows.Forms.TextBox textTemperature;
        private System.Windows.Forms.TextBox textHumidity;
        private System.Windows.Forms.TextBox textBikou;
        private System.Windows.Forms.TextBox textPatternFile;
        private System.Windows.Forms.NumericUpDown numExhaustSpeed;
        private System.Windows.Forms.NumericUpDown numSuckBackSpeed;
        private System.Windows.Forms.NumericUpDown numObsanixValue;
        private System.Windows.Forms.Button btnPatternFile;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.IO.Ports.SerialPort m_SerialPort;
    }
}
