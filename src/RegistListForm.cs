/*
 * Shows one registration list in a dialog, lets the user delete entries and saves the list when
 * the close button is pressed. SetData must be called before the form is shown, because Load reads
 * both fields to build the title and fill the list box. Deletion removes the same index from the
 * list object and the list box, so positions in the two stay aligned until SaveData runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolviDex.Properties;

namespace SolviDex
{
    /// <summary>
    /// 使用者や使用ロットなどを登録するためのリスト
    /// </summary>
    public partial class RegistListForm : Form
    {
        private REGIST_LIST m_RegistList;
        /// <summary>
        /// -1 matches none of the REG_ constants, so without SetData the title keeps only the base
        /// text and " - ".
        /// </summary>
        private int m_nRegistNo = -1;
        public const int REG_WORKER = 0;
        public const int REG_REAGENT = 1;
        public const int REG_CHIP = 2;

        public void SetData(ref REGIST_LIST RegistList, int nRegistNo)
        {
            m_RegistList = RegistList;
            m_nRegistNo = nRegistNo;
        }

        public RegistListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void RegistListForm_Load(object sender, EventArgs e)
        {
            string strRegistName = Resources.ids_TitleRegistForm;

            this.lblRegistName.Text = strRegistName + " - ";
            // A number outside 0 to 2 matches no case and leaves the label ending in " - ".
            switch (m_nRegistNo)
            {
                case REG_WORKER:
                {
                    this.lblRegistName.Text += Resources.ids_TitleRegistForm_Operator;
                }
                break;
                case REG_REAGENT:
                {
                    this.lblRegistName.Text += Resources.ids_TitleRegistForm_Reagent;
                }
                break;
                case REG_CHIP:
                {
                    this.lblRegistName.Text += Resources.ids_TitleRegistForm_Tip;
                }
                break;
            }

            this.listRegistMember.Items.Clear();
            int nItemNum = m_RegistList.GetRegistNum();
            if (nItemNum > 0)
            {
                // Item i of the list box is entry i of the list, which the delete handler relies
                // on.
                for (int i = 0; i < nItemNum; ++i)
                {
                    this.listRegistMember.Items.Add(m_RegistList.GetData(i));
                }
            }
        }

        /// <summary>
        /// フォーム表示時の処理
        /// </summary>
        private void RegistListForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        private void RegistListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void RegistListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 選択されたアイテムを削除
        /// </summary>
        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            int nCurIndex = this.listRegistMember.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (nCurIndex != -1)
            {
                // Both removals use one index; deleting index 1 of three moves the third entry to
                // index 1 in both.
                m_RegistList.RemoveAt(nCurIndex);
                this.listRegistMember.Items.RemoveAt(nCurIndex);
            }
        }

        /// <summary>
        /// 登録リストを保存して閉じる
        /// </summary>
        private void btnListClose_Click(object sender, EventArgs e)
        {
            // SaveData is called only here; the FormClosing and FormClosed handlers are empty.
            m_RegistList.SaveData();
            this.Close();
        }
    }
}
