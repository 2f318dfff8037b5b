/*
 * Shows a dispense pattern as a grid of steps, and in registration mode lets the user edit the
 * steps and save them to a file. Volumes are held in 0.1 ul units and shown in ul. The caller must
 * call SetPathList, SetDispenseData and SetFunctionMode before the form is shown, because the Load
 * handler reads all three. Loading a file refills the grid through ShowPattern. Saving goes the
 * other way: GetPattern passes the grid text to SetSteps, and only then is the save dialog shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using SolviDex.Properties;

namespace SolviDex
{
    /// <summary>
    /// 吐出テスト条件（吐出パターン）の作成・読み込み・保存
    /// </summary>
    public partial class ObsanixExecuteInfo2Form : Form
    {
        // 機能モード 256:検査パターン登録
        public const uint FUNCTION_PATTERN_REGIST = 256u;

        private REGIST_LIST m_DataPathList;
        private DISPENSE_DATA m_DispenseData;
        private uint m_nFunctionMode;

        // 現在のデータパスリストをセット
        public void SetPathList(REGIST_LIST DataPathList)
        {
            m_DataPathList = DataPathList;
        }

        // パターン情報をセット
        public void SetDispenseData(ref DISPENSE_DATA DispenseData)
        {
            m_DispenseData = DispenseData;
        }

        public void SetFunctionMode(uint nFunctionMode)
        {
            m_nFunctionMode = nFunctionMode;
        }

        public ObsanixExecuteInfo2Form()
        {
            InitializeComponent();
        }

        private void ObsanixExecuteInfo2Form_Load(object sender, EventArgs e)
        {
            // Only the value 256 turns on registration mode; any other mode gives a read-only grid
            // with no save button.
            bool bRegist = m_nFunctionMode == FUNCTION_PATTERN_REGIST;
            this.Text = bRegist ? Resources.ids_TitleObsanixPatternRegist : Resources.ids_TitleObsanixPatternExecute;
            // 保存は登録モードのみ
            btnSave.Visible = bRegist;
            dataGridPattern.ReadOnly = !bRegist;
            // The extra "new row" placeholder exists only in registration mode, and GetPattern and
            // the renumbering handler both skip it.
            dataGridPattern.AllowUserToAddRows = bRegist;
            ShowPattern();
        }

        // パターンを一覧に表示（0.1ul単位をul単位で表示）
        private void ShowPattern()
        {
            dataGridPattern.Rows.Clear();
            // The row count comes from nRegistNumber, so InspectionData must hold at least that
            // many entries. For example, an nValue of 125 is shown as "12.5".
            for (int i = 0; i < m_DispenseData.InspectionHeader.nRegistNumber; i++)
            {
                // InvariantCulture keeps the decimal point as '.' whatever the system locale is.
                dataGridPattern.Rows.Add((i + 1).ToString(),
                    (m_DispenseData.InspectionData[i].nValue / 10.0).ToString("0.0", CultureInfo.InvariantCulture),
                    (m_DispenseData.InspectionData[i].nSuckBackVal / 10.0).ToString("0.0", CultureInfo.InvariantCulture));
            }
        }

        // 一覧の内容をパターンに取り込む
        private bool GetPattern()
        {
            // Cells are passed on as raw strings, so parsing and range checks happen in SetSteps.
            // An empty cell becomes an empty string here.
            List<string[]> steps = new List<string[]>();
            foreach (DataGridViewRow row in dataGridPattern.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Column 0 (order) is only for display; only the dispense and suck-back
                    // columns are collected.
                    steps.Add(new string[] { Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value) });
                }
            }
            return m_DispenseData.SetSteps(steps);
        }

        /// <summary>
        /// Shared by RowsAdded and RowsRemoved so the order column stays 1..n. Deleting row 2 of 3
        /// makes the old row 3 show "2".
        /// </summary>
        private void dataGridPattern_RowsChanged(object sender, EventArgs e)
        {
            // 順番を振り直す
            foreach (DataGridViewRow row in dataGridPattern.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[0].Value = (row.Index + 1).ToString();
                }
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // LoadData returns null on success, otherwise an error message; on failure the grid
            // keeps its old rows.
            string strError = m_DispenseData.LoadData(openFileDialog1.FileName);
            if (strError != null)
            {
                MessageBox.Show(strError, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowPattern();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The grid is checked before the file dialog opens, so invalid input never reaches the
            // save prompt.
            if (!GetPattern())
            {
                MessageBox.Show(Resources.ids_Invalidate, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            saveFileDialog1.InitialDirectory = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (!m_DispenseData.SaveData(saveFileDialog1.FileName))
            {
                MessageBox.Show(Resources.ids_FailOpenFile, Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
