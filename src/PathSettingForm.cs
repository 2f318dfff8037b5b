/*
 * Lets the user edit two folder paths, a pattern path and a log path, that are held in a
 * REGIST_LIST supplied by the caller. SetPathList must be called before the form is shown, because
 * Load reads the list straight away. Load copies both stored paths into the text boxes and keeps a
 * snapshot of each. The browse buttons rewrite the text boxes through one shared folder dialog.
 * When the form closes, each path that differs from its snapshot is written back and saved.
 */
using System;
using System.Windows.Forms;

namespace SolviDex
{
    public partial class PathSettingForm : Form
    {

        /// <summary>
        /// Set only by SetPathList; Load and FormClosed both read and write through it.
        /// </summary>
        REGIST_LIST m_DataPathList;

        /// <summary>
        /// Cleared in Load and set true at close if either path changed, so the caller can read it
        /// once the form is gone.
        /// </summary>
        public bool m_bChanged;
        private string m_strProgPathLast;
        private string m_strLogPathLast;

        // PATH設定フォームにパスデータを渡して設定する(ref渡し)
        public void SetPathList(ref REGIST_LIST DataPathList)
        {
            m_DataPathList = DataPathList;
        }


        /////////////////////////////////////////
        //	PATH設定フォーム
        /////////////////////////////////////////
        public PathSettingForm()
        {
            InitializeComponent();
        }


        /////////////////////////////////////////
        //	PATH設定フォームの初期化
        /////////////////////////////////////////
        private void PathSettingForm_Load(object sender, EventArgs e)
        {
            string StrPatternPath = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
            string StrLogPath = m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG);

            textPatternPath.Text = StrPatternPath;              //プログラムリストファイルパス
            textLogPath.Text = StrLogPath;                      //ロギングファイルパス

            // These snapshots let FormClosed save only real changes; for example, a path loaded as
            // "C:\A" and left as "C:\A" is never rewritten.
            m_strProgPathLast = StrPatternPath;
            m_strLogPathLast = StrLogPath;
            m_bChanged = false;
        }


        /////////////////////////////////////////
        //	PATH設定フォーム表示時
        /////////////////////////////////////////
        private void PathSettingForm_Shown(object sender, EventArgs e)
        {

        }


        /////////////////////////////////////////
        //	PATH設定フォーム終了後
        /////////////////////////////////////////
        private void PathSettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //プログラムリスト変更の場合
            if(m_strProgPathLast != textPatternPath.Text)
            {
                // The plain string comparison above treats any difference in case or a trailing
                // separator as a change.
                m_DataPathList.SetData(textPatternPath.Text, (int)REGIST_LIST.PATH.PATTERN);
                // SaveData runs once for each changed path, so editing both paths saves twice.
                m_DataPathList.SaveData();
                m_bChanged = true;
            }
            //ロギングファイル変更の場合
            if (m_strLogPathLast != textLogPath.Text)
            {
                m_DataPathList.SetData(textLogPath.Text, (int)REGIST_LIST.PATH.LOG);
                m_DataPathList.SaveData();
                m_bChanged = true;
            }
        }

        /////////////////////////////////////////
        //	PATH設定フォーム終了時
        /////////////////////////////////////////
        private void PathSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }


        /////////////////////////////////////////
        //	プログラムパス選択
        /////////////////////////////////////////
        private void btnPatternPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = global::SolviDex.Properties.Resources.ids_TitlePathForm_Pattern;
            folderBrowserDialog1.ShowNewFolderButton = true;
            // Starting from the current text lets browsing open there; on cancel the text box
            // keeps its value.
            folderBrowserDialog1.SelectedPath = textPatternPath.Text;

            if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textPatternPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }


        /////////////////////////////////////////
        //	ロギングパス選択
        /////////////////////////////////////////
        private void btnLogPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = global::SolviDex.Properties.Resources.ids_TitlePathForm_Log;
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.SelectedPath = textLogPath.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textLogPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }


        /////////////////////////////////////////
        //	formクローズ
        /////////////////////////////////////////
        private void btnPathClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stores any edits; closing from the title bar does
            // the same.
            Close();
        }
    }
}
