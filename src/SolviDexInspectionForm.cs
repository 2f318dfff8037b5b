/*
 * Runs a dispense test on one configured kit slot over a serial port. Load fills the kit combo
 * with the slots that have a port name set, and fills the worker, reagent and chip combos. Start
 * checks the input, opens the port, confirms the device answers, and hands the slot, pattern,
 * speeds, capacity and header text to DispenserCtrl. It then runs DispensePatternLoop on the
 * BackgroundWorker. Progress reports update the labels, and on completion the controller is ended
 * and terminated, the port is closed and the buttons are restored. The caller must set the kit
 * info, lists and path list before showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using SolviDex.Properties;

namespace SolviDex
{
    /// <summary>
    /// 吐出テスト：選択したキットで吐出テスト条件を実行し、結果をPDFに記録する
    /// </summary>
    public partial class SolviDexInspectionForm : Form
    {
        private OBSANIX_INFO[] m_ObsanixInfo;
        private REGIST_LIST m_WorkerList;       // 作業者リスト
        private REGIST_LIST m_ReagentList;      // 試薬リスト
        private REGIST_LIST m_ChipList;         // チップリスト
        private REGIST_LIST m_DataPathList;     // データパスリスト
        private DISPENSE_DATA m_DispenseData;   // 吐出テスト条件
        /// <summary>
        /// One controller serves every run; each Start configures it again before use.
        /// </summary>
        private DispenserCtrl m_DispenserCtrl = new DispenserCtrl();
        // キット選択コンボの項目ごとのスロット番号(0～)
        private List<int> m_SlotList = new List<int>();

        // キット情報をセット
        public void SetObsanixInfo(ref OBSANIX_INFO[] ObsanixInfo)
        {
            m_ObsanixInfo = ObsanixInfo;
        }

        // 作業者、試薬、チップリストをセット
        public void SetDataList(ref REGIST_LIST WorkerList, ref REGIST_LIST ReagentList, ref REGIST_LIST ChipList)
        {
            m_WorkerList = WorkerList;
            m_ReagentList = ReagentList;
            m_ChipList = ChipList;
        }

        // データパスリストをセット
        public void SetPathList(ref REGIST_LIST DataPathList)
        {
            m_DataPathList = DataPathList;
        }

        public SolviDexInspectionForm()
        {
            InitializeComponent();
            // Init must come before nObsanixValue is read. That value must lie within the
            // control's 0..100000 range, or the NumericUpDown setter throws.
            m_DispenseData.Init();
            numObsanixValue.Value = m_DispenseData.InspectionHeader.nObsanixValue;
        }

        private void SolviDexInspectionForm_Load(object sender, EventArgs e)
        {
            // ポートが設定されたスロットのみ選択肢とする
            cmbObsanix.Items.Clear();
            m_SlotList.Clear();
            // Blank slots are skipped, so m_SlotList maps combo positions back to slot indexes.
            // With slots 0 and 2 configured, the combo shows "1: ..." and "3: ...", and picking
            // the second item gives slot 2.
            for (int i = 0; i < m_ObsanixInfo.Length; i++)
            {
                if (!string.IsNullOrEmpty(m_ObsanixInfo[i].strPortName))
                {
                    cmbObsanix.Items.Add((i + 1) + ": " + m_ObsanixInfo[i].strPortName + "  " + m_ObsanixInfo[i].strObsanixId);
                    m_SlotList.Add(i);
                }
            }
            SetComboList(cmbWorker, m_WorkerList);
            SetComboList(cmbReagent, m_ReagentList);
            SetComboList(cmbChip, m_ChipList);
        }

        /// <summary>
        /// The worker, reagent and chip combos are editable, so these entries are suggestions and
        /// the Text sent later may be free input.
        /// </summary>
        private void SetComboList(ComboBox cmb, REGIST_LIST List)
        {
            cmb.Items.Clear();
            for (int i = 0; i < List.GetRegistNum(); i++)
            {
                cmb.Items.Add(List.GetData(i));
            }
        }

        /// <summary>
        /// The close button is disabled during a run; this also stops closing through the title bar
        /// while the loop is busy.
        /// </summary>
        private void SolviDexInspectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 吐出テスト中は閉じない
            e.Cancel = backgroundWorker1.IsBusy;
        }

        // 吐出テスト条件ファイルの選択
        private void btnPatternFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The path is shown only after a successful load, so the text box and the loaded
            // pattern stay in step.
            string strError = m_DispenseData.LoadData(openFileDialog1.FileName);
            if (strError != null)
            {
                MessageBox.Show(strError, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            textPatternFile.Text = openFileDialog1.FileName;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (cmbObsanix.SelectedIndex < 0)
            {
                MessageBox.Show(Resources.ids_InvalidPort, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A pattern with zero steps cannot be run, including when no file has been chosen yet.
            if (m_DispenseData.InspectionHeader.nRegistNumber == 0)
            {
                MessageBox.Show(Resources.ids_StartError, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int nSlot = m_SlotList[cmbObsanix.SelectedIndex];

            m_SerialPort.PortName = m_ObsanixInfo[nSlot].strPortName;
            try
            {
                // If opening fails, no state has changed yet, so returning is enough.
                m_SerialPort.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.ids_FailComPortOpen + "(" + ex.Message + ")", Resources.ids_AplTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_DispenserCtrl.SetSerialPort(ref m_SerialPort);
            // The port is closed before returning so a later Start can open it again.
            if (!m_DispenserCtrl.CheckResponse())
            {
                MessageBox.Show(Resources.ids_FailOpenPort, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_SerialPort.Close();
                return;
            }

            int nExhaustSpeed = (int)numExhaustSpeed.Value;
            int nSuckBackSpeed = (int)numSuckBackSpeed.Value;
            // The controller takes a 1-based slot number.
            m_DispenserCtrl.Initialize(nSlot + 1);
            m_DispenserCtrl.SetBackgroundWorker(ref backgroundWorker1);
            m_DispenserCtrl.SetTofutyInfo(ref m_ObsanixInfo[nSlot]);
            m_DispenserCtrl.SetDispensePat(ref m_DispenseData);
            m_DispenserCtrl.SetPathList(m_DataPathList);
            m_DispenserCtrl.SetBikouText(ref textBikou);
            // The suck-back speed comes first and the exhaust speed second.
            m_DispenserCtrl.SetDispenseSpeed(nSuckBackSpeed, nExhaustSpeed);
            // チップ容量はul、吐出量は0.1ul単位
            m_DispenserCtrl.SetObsanixMaxValue((int)(numObsanixValue.Value * 10));
            // Temperature and humidity are passed as the raw text the user typed.
            m_DispenserCtrl.SetInspectionHeaderData(cmbWorker.Text, nExhaustSpeed, nSuckBackSpeed,
                textTemperature.Text, textHumidity.Text, m_ObsanixInfo[nSlot].strObsanixId, cmbChip.Text, cmbReagent.Text);
            // The pattern data is initialised and dispensing started before the worker loop runs.
            m_DispenserCtrl.InitDispensedataInspection();
            m_DispenserCtrl.DispenseStart();

            lblSequence.Text = "1";
            lblTimes.Text = "0";
            lblTotal.Text = "0.0";
            // Start is disabled because RunWorkerAsync throws if the worker is already busy.
            btnStart.Enabled = false;
            btnClose.Enabled = false;
            btnStop.Enabled = true;
            backgroundWorker1.RunWorkerAsync();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only asks the loop to exit; cleanup waits for RunWorkerCompleted.
            m_DispenserCtrl.ExitDispensePatternLoop();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so screen updates arrive only through ProgressChanged.
            m_DispenserCtrl.DispensePatternLoop();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the report kind, not a percentage, and UserState must be
            // a boxed int. A Total of 1234 shows as "123.4", and a Sequence index of 0 shows as
            // "1".
            int nValue = (int)e.UserState;
            switch ((DispenserDefine.ProgRepKind)e.ProgressPercentage)
            {
                case DispenserDefine.ProgRepKind.Sequece:   // 次の動作番号
                    lblSequence.Text = (nValue + 1).ToString();
                    break;
                case DispenserDefine.ProgRepKind.Times:     // 実行回数
                    lblTimes.Text = nValue.ToString();
                    break;
                case DispenserDefine.ProgRepKind.Total:     // 総吐出量
                    lblTotal.Text = (nValue / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
                    break;
                case DispenserDefine.ProgRepKind.Error:     // 異常終了した動作番号
                    // Shows the failing step as 1-based; this handler does not stop the run
                    // itself.
                    MessageBox.Show(Resources.ids_DispenseDataError + " (" + (nValue + 1) + ")", Resources.ids_AplTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the loop returns, whether it was stopped or finished.
            // The controller is shut down before the port it uses is closed.
            m_DispenserCtrl.DispenseEnd();
            m_DispenserCtrl.Terminate();
            m_SerialPort.Close();
            btnStart.Enabled = true;
            btnClose.Enabled = true;
            btnStop.Enabled = false;
        }
    }
}
