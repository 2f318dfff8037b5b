using System;
using System.Windows.Forms;

namespace SolviDex
{
	public partial class BaseSettingForm : Form
	{
		// **************************************************
		//	定数
		// **************************************************
		// **************************************************
		//	列挙型
		// **************************************************
		// **************************************************
		//	構造体
		// **************************************************
		// **************************************************
		//	変数
		// **************************************************
		REGIST_LIST m_WorkerList;		// 作業者リスト
		REGIST_LIST m_ReagentList;		// 使用試薬リスト
		REGIST_LIST m_ChipList;			// チップリスト
		// **************************************************
		//	イベント
		// **************************************************
		// **************************************************
		//	関数
		// **************************************************
		/// <summary>
		/// 試薬リスト、作業者リストの取得
		/// </summary>
		/// <param name="WorkerList">作業者リスト</param>
		/// <param name="ReagentList">試薬リスト</param>
		/// <param name="ChipList">チップリスト</param>
		public void SetDataList(ref REGIST_LIST WorkerList
								, ref REGIST_LIST ReagentList
								, ref REGIST_LIST ChipList)
		{
			// データセット
			m_WorkerList = WorkerList;
			m_ReagentList = ReagentList;
			m_ChipList = ChipList;
		}

		/// <summary>
		/// The three lists stay unset until SetDataList is called. Every register and list button
		/// uses them without a check, so SetDataList must be called before the form is shown.
		/// </summary>
		public BaseSettingForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// ロード処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseSettingForm_Load(object sender, EventArgs e)
		{
			// The inputs start empty on each load, so nothing can be registered until the user
			// types a value.
			textWorker.Text = "";
			textReagent.Text = "";
			textChip.Text = "";
		}
		/// <summary>
		/// 表示イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseSettingForm_Shown(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// フォームクローズイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseSettingForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The inputs are also cleared on close, so no typed text remains if this instance is
			// shown again.
			textWorker.Text = "";
			textReagent.Text = "";
			textChip.Text = "";
		}
		/// <summary>
		/// フォームクローズ前イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BaseSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// 閉じるボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBaseClose_Click(object sender, EventArgs e)
		{
			// 閉じるボタンを押す
			Close();
		}
		/// <summary>
		/// 作業者登録イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnWorkerRegist_Click(object sender, EventArgs e)
		{
			// 作業者の登録
			if (string.IsNullOrEmpty(textWorker.Text))
			{
				// 作業者が入力されていない
				MessageBox.Show(Properties.Resources.ids_Invalidate, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Only null or empty text is refused here. Text made only of spaces passes and is
				// added.
				return;
			}

			// 作業者リストに追加
			if (!m_WorkerList.AddRegist(textWorker.Text))
			{
				// 追加に失敗
				MessageBox.Show(Properties.Resources.ids_RegistError, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A failed add returns before SaveData, so nothing is written. The typed text is
				// kept in the box, and it is also kept after a successful save.
				return;
			}

			// 保存
			m_WorkerList.SaveData();
		}
		/// <summary>
		/// 作業者リストボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnWorkerList_Click(object sender, EventArgs e)
		{
			// 作業者リストを参照する
			RegistListForm	reg = new RegistListForm();

			// 作業者リストを取得する
			reg.SetData(ref m_WorkerList, RegistListForm.REG_WORKER);

			// 参照ダイアログ表示
			reg.ShowDialog();
			reg.Dispose();
		}
		/// <summary>
		/// 試薬登録イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReagentRegist_Click(object sender, EventArgs e)
		{
			// 試薬の登録
			if (string.IsNullOrEmpty(textReagent.Text))
			{
				// 試薬が入力されていない
				MessageBox.Show(Properties.Resources.ids_Invalidate, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// As with workers, text made only of spaces still passes this check.
				return;
			}

			// 試薬リストに追加
			if (!m_ReagentList.AddRegist(textReagent.Text))
			{
				// 追加に失敗
				MessageBox.Show(Properties.Resources.ids_RegistError, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A failed add skips SaveData, so the reagent list is not saved.
				return;
			}

			// 保存
			m_ReagentList.SaveData();
		}
		/// <summary>
		/// 試薬リストボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReagentList_Click(object sender, EventArgs e)
		{
			// 試薬リストを参照する
			RegistListForm	reg = new RegistListForm();

			// 試薬リストを取得する
			reg.SetData(ref m_ReagentList, RegistListForm.REG_REAGENT);

			// 参照ダイアログ表示
			reg.ShowDialog();
			reg.Dispose();
		}
		/// <summary>
		/// チップ登録イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnChipRegist_Click(object sender, EventArgs e)
		{
			// チップの登録
			if (string.IsNullOrEmpty(textChip.Text))
			{
				// チップが入力されていない
				MessageBox.Show(Properties.Resources.ids_Invalidate, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// As with workers, text made only of spaces still passes this check.
				return;
			}

			// チップリストに追加
			if (!m_ChipList.AddRegist(textChip.Text))
			{
				// 追加に失敗
				MessageBox.Show(Properties.Resources.ids_RegistError, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A failed add skips SaveData, so the chip list is not saved.
				return;
			}

			// 保存
			m_ChipList.SaveData();
		}

		/// <summary>
		/// チップリストボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnChipList_Click(object sender, EventArgs e)
		{
			// チップリストを参照する
			RegistListForm	reg = new RegistListForm();

			// チップリストを取得する
			reg.SetData(ref m_ChipList, RegistListForm.REG_CHIP);

			// 参照ダイアログ表示
			reg.ShowDialog();
			reg.Dispose();
		}
	}
}
