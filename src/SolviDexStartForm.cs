/*
 * Sets up and runs the start screen. The constructor builds every file path under the user's
 * Documents folder, makes sure the folders exist, and loads the worker, reagent, chip and
 * data-path lists, the OBSANIX_NUM kit records and the connected-terminal list. Each button passes
 * these shared objects to a modal dialog and disables itself until the dialog closes.
 * SetObsanixIdData copies terminal IDs into kit records whose MAC address appears in the terminal
 * list, and saves the kit file when any ID changed. Each kit record gets Term when the form
 * closes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolviDex
{
    public partial class SolviDexStartForm : Form
    {
        public REGIST_LIST m_WorkerList;      // 検査員一覧データ
        public REGIST_LIST m_ReagentList;     // 試薬一覧データ
        public REGIST_LIST m_ChipList;        // チップ一覧データ
        /// <summary>
        /// Starts with a backslash because it is appended directly to the Documents path; the
        /// program and log folder constants below follow the same rule.
        /// </summary>
        private const string m_strDataPath = "\\obsanix ProNavi\\data";   // データ保存フォルダ
        private const string m_strWorkerFile = "tftyWorkerList.dat";
        private const string m_strReagentFile = "tftyReagentList.dat";
        private const string m_strChipFile = "tftyChipList.dat";
        private const string m_strTofftyFile = "tftyObsanixInfoList.dat";
        private const string m_strDataPathFile = "tftyPathList.dat";
        private const string m_strProgPath = "\\obsanix ProNavi\\program";   // プログラム保存フォルダ
        private const string m_strLogPath = "\\obsanix ProNavi\\log";        // ログ保存フォルダ
        public REGIST_LIST m_DataPathList;     // 検査データフォルダ一覧データ

        // 注入時、情報
        public const int OBSANIX_NUM = 8;                    // Kitシステムの最大数
        /// <summary>
        /// LoadObsanixInfo reads exactly OBSANIX_NUM records, so changing this count makes an
        /// existing file load only partly or fail.
        /// </summary>
        public OBSANIX_INFO[] m_ObsanixInfo = new OBSANIX_INFO[OBSANIX_NUM];
        /// <summary>
        /// Full path of the kit record file, set in the constructor. It is handed to ObsanixSetForm
        /// and also used when SetObsanixIdData saves.
        /// </summary>
        public string m_strObsanixFile;
        public DISPENSE_DATA m_DispenseMakeData;
        /// <summary>
        /// These dialogs are created once with the start form and reused on every click. A form
        /// shown with ShowDialog is hidden, not disposed, when it closes, so it can be shown again.
        /// </summary>
        private SolviDexInspectionForm m_ObsanixProInspectionFrm = new SolviDexInspectionForm();
        private BaseSettingForm m_BaseSettingFrm = new BaseSettingForm();
        private PathSettingForm m_PathSettingFrm = new PathSettingForm();
        private ObsanixNoSettingForm m_TofutyNoSettingFrm = new ObsanixNoSettingForm();
        private ObsanixSetForm m_ObsanixSetForm = new ObsanixSetForm();
        private ObsanixExecuteInfo2Form m_ObsanixExeInfo2Form = new ObsanixExecuteInfo2Form();
        private const string m_strTofftyMacFile = "tftyObsanixMacList.dat";
        private const string m_strTofftyIdFile = "tftyObsanixIdList.dat";
        /// <summary>
        /// Backed by two files, a MAC list and an ID list. SetObsanixIdData searches column 0 for a
        /// MAC address and reads the ID from column 1 of the matching row.
        /// </summary>
        public REGIST_LIST_2 m_ObsanixBTList;     // 接続端末情報リスト
        private ObsanixNoSettingForm m_ObsanixIdSettingForm = new ObsanixNoSettingForm();

        /// <summary>
        /// Filled with 0xFF in the Load handler.
        /// </summary>
        public byte[] m_byFlashBuff = new byte[128];

        /// <summary>
        /// コンストラクタ①
        /// </summary>
        public SolviDexStartForm()
        {
            InitializeComponent();
            // 各データ一覧の初期化
            m_WorkerList.Init();
            // Each list goes through Init, then SetFilePath, then LoadData in that order, so the
            // load reads from the path just set.
            m_ReagentList.Init();
            m_ChipList.Init();
            m_DispenseMakeData.Init();

            // 検査データ保存フォルダの検査
            string strPath;
            string strFilePath;
            // Every file path below sits under the user's Documents folder, for example
            // "<Documents>\obsanix ProNavi\data\tftyWorkerList.dat".
            string strMyDoc = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            strPath = strMyDoc + m_strDataPath;
            // On failure CheckDataPath only shows a message and returns false. The constructor
            // ignores that result and still goes on to load the files.
            CheckDataPath(strPath);
            // 検査員一覧データファイルをセット
            strFilePath = strPath;
            strFilePath += "\\";
            strFilePath += m_strWorkerFile;
            m_WorkerList.SetFilePath(strFilePath);
            // 検査員一覧データの読み込み
            m_WorkerList.LoadData();
            // 試薬一覧データファイルをセット
            strFilePath = strPath;
            strFilePath += "\\";
            strFilePath += m_strReagentFile;
            m_ReagentList.SetFilePath(strFilePath);
            // 試薬一覧データの読み込み
            m_ReagentList.LoadData();
            // チップ一覧データファイルをセット
            strFilePath = strPath;
            strFilePath += "\\";
            strFilePath += m_strChipFile;
            m_ChipList.SetFilePath(strFilePath);
            // チップ一覧データの読み込み
            m_ChipList.LoadData();

            // データパスリストの初期化
            m_DataPathList.Init();
            // データパスリストファイルをセット
            strFilePath = strPath;
            strFilePath += "\\";
            strFilePath += m_strDataPathFile;
            m_DataPathList.SetFilePath(strFilePath);
            // データパスリストの読み込み
            m_DataPathList.LoadData();
            // データパスが0件の場合、デフォルトパスを登録
            if( m_DataPathList.GetRegistNum() == 0 )
            {
                // On first run the program folder is added first and the log folder second. The
                // list is then saved, so this branch runs only while the list is empty.
                strFilePath = strMyDoc + m_strProgPath;
                m_DataPathList.AddRegist2(strFilePath);     // プログラムフォルダを登録
                CheckDataPath(strFilePath);
                strFilePath = strMyDoc + m_strLogPath;
                m_DataPathList.AddRegist2(strFilePath);     // ログフォルダを登録
                CheckDataPath(strFilePath);
                // データパスリストの保存
                m_DataPathList.SaveData();
            }
            else
            {
                // 登録済みフォルダの確認
                strFilePath = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
                // Recreates stored folders that were deleted since the last run.
                CheckDataPath(strFilePath);
                strFilePath = m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG);
                CheckDataPath(strFilePath);
            }

            // キット情報の初期化とファイルパスのセット
            for( int i = 0; i < OBSANIX_NUM; i++ )
            {
                // Every slot is initialized before loading. If the file is missing, or a read
                // fails partway, the slots not yet read keep these initialized values.
                m_ObsanixInfo[i].Init();
            }
            strFilePath = strPath;
            strFilePath += "\\";
            strFilePath += m_strTofftyFile;
            m_strObsanixFile = strFilePath;
            // キット情報ファイルから
            LoadObsanixInfo(ref m_ObsanixInfo, strFilePath);


            // キット接続端末情報リストのファイル読込
            m_ObsanixBTList.Init();
            string strFilePathMac;
            string  strFilePathId;
            strFilePathMac = strPath;
            strFilePathMac += "\\";
            strFilePathMac += m_strTofftyMacFile;
            strFilePathId = strPath;
            strFilePathId += "\\";
            strFilePathId += m_strTofftyIdFile;
            // The MAC file and the ID file are separate files in the same data folder.
            m_ObsanixBTList.SetFilePath(strFilePathMac, strFilePathId);
            m_ObsanixBTList.LoadData();

        }

        private void SolviDexStartFrm_Load(object sender, EventArgs e)
        {
            // タイトルにVersionを追加
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            this.Text += "   【Version " + ver + "】";

            // フラッシュメモリバッファクリア
            for (int i = 0; i < 128; i++)
            {
                // Every byte of the 128-byte buffer is set to 0xFF.
                m_byFlashBuff[i] = 0xff;
            }
        }

        private void SolviDexStartFrm_Shown(object sender, EventArgs e)
        {

        }

        private void SolviDexStartFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            for (int i = 0; i < OBSANIX_NUM; i++)
            {
                // Runs after the form has closed, once for each kit slot.
                m_ObsanixInfo[i].Term();
            }

        }

        private void SolviDexStartFrm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void SolviDexStartFrm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnBaseSetting_Click(object sender, EventArgs e)
        {
            // Disabled while the modal dialog is open and enabled again after ShowDialog returns.
            btnBaseSetting.Enabled = false;
            // 検査員一覧リストをセット
            m_BaseSettingFrm.SetDataList(ref m_WorkerList, ref m_ReagentList, ref m_ChipList);
            m_BaseSettingFrm.ShowDialog();
            btnBaseSetting.Enabled = true;
        }

        private void btnPathSetting_Click(object sender, EventArgs e)
        {
            btnPathSetting.Enabled = false;
            // 現在のデータパスリストをセット
            m_PathSettingFrm.SetPathList(ref m_DataPathList);
            m_PathSettingFrm.ShowDialog();
            // 登録済みフォルダを確認
            if( m_PathSettingFrm.m_bChanged == true )
            {
                string strPath = m_DataPathList.GetData((int)REGIST_LIST.PATH.PATTERN);
                CheckDataPath(strPath);
                strPath = m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG);
                CheckDataPath(strPath);
            }
            btnPathSetting.Enabled = true;
        }

        private void btnObsanixSet_Click(object sender, EventArgs e)
        {
            btnObsanixSet.Enabled = false;

            // キット接続端末リスト
            m_ObsanixSetForm.SetObsanixBTList(ref m_ObsanixBTList);

            // The kit record file path goes with the records, so the dialog can write them back to
            // the same file that was loaded.
            m_ObsanixSetForm.SetObsanixInfo( ref m_ObsanixInfo, m_strObsanixFile );
            m_ObsanixSetForm.ShowDialog();

            // キット情報のIDをセット
            SetObsanixIdData();

            btnObsanixSet.Enabled = true;
        }

        private void btnPatternRegist_Click(object sender, EventArgs e)
        {
            btnPatternRegist.Enabled = false;
            // 現在のデータパスリストをセット
            m_ObsanixExeInfo2Form.SetPathList(m_DataPathList);

            // パターン情報
            m_ObsanixExeInfo2Form.SetDispenseData(ref m_DispenseMakeData);
            // 機能モード 256:検査パターン登録
            m_ObsanixExeInfo2Form.SetFunctionMode(ObsanixExecuteInfo2Form.FUNCTION_PATTERN_REGIST);
            // Path list, dispense data and function mode are all set before ShowDialog, which
            // blocks until the dialog closes.
            m_ObsanixExeInfo2Form.ShowDialog();

            btnPatternRegist.Enabled = true;
        }

        private void btnPatternInspection_Click(object sender, EventArgs e)
        {
            btnPatternInspection.Enabled = false;

            // Kit IDs are refreshed from the terminal list before the kit records go to the
            // inspection dialog.
            SetObsanixIdData();

            // キット情報
            m_ObsanixProInspectionFrm.SetObsanixInfo(ref m_ObsanixInfo);
            // 検査員一覧、試薬一覧
            m_ObsanixProInspectionFrm.SetDataList(ref m_WorkerList, ref  m_ReagentList, ref m_ChipList);
            // データパスリスト
            m_ObsanixProInspectionFrm.SetPathList(ref m_DataPathList);
            m_ObsanixProInspectionFrm.ShowDialog();

            btnPatternInspection.Enabled = true;
        }
        private void btnLogging_Click(object sender, EventArgs e)
        {

        }
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // 終了する
            Close();
        }

        /// <summary>
        /// 指定パスのデータ保存領域を確認して、無ければ作成する
        /// </summary>
        /// <param name="strDataPath"></param>
        /// <returns></returns>
        private bool CheckDataPath(string strDataPath)
        {
            // Returns true when the folder already exists or was created. Any exception from the
            // check or the create shows the resource message with the exception text and returns
            // false.
            try {
                // 検査データフォルダの取得
                if (Directory.Exists(strDataPath) == false) {
                    // データ保存フォルダを作成する
                    Directory.CreateDirectory(strDataPath);
                }
            }
            catch (Exception excep) {
                // メッセージ表示
                MessageBox.Show(SolviDex.Properties.Resources.ids_FailMakeForder +
                    " （" + excep.ToString() + "）");
                return (false);
            }
            return ( true );
        }

        /// <summary>
        /// 注入時情報のファイル読み込み
        /// </summary>
        /// <param name="ObsanixInfo"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private bool LoadObsanixInfo(ref OBSANIX_INFO[] ObsanixInfo, string strPath)
        {
            // Returns true only when all OBSANIX_NUM records were read. Exceptions other than the
            // four caught below, such as UnauthorizedAccessException, reach the caller.
            bool bRet = false;
            try {
                int i;
                // FileMode.Open throws FileNotFoundException when the file is absent. A missing
                // directory raises DirectoryNotFoundException, which is an IOException and so is
                // caught below.
                using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read)) {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // Any type other than OBSANIX_INFO in the file throws SerializationException.
                    formatter.Binder = new ObsanixInfoBinder();
                    // Records are read back in array order, so the file must hold at least
                    // OBSANIX_NUM consecutive serialized OBSANIX_INFO objects; a shorter file
                    // stops with SerializationException after the entries already replaced.
                    for (i = 0; i < OBSANIX_NUM; i++) {
                        // The cast throws InvalidCastException if a deserialized object is not an
                        // OBSANIX_INFO.
                        ObsanixInfo[i] = (OBSANIX_INFO)formatter.Deserialize(fs);         // 逆シリアル化
                    }
                }
                bRet = true;
            }
            catch (FileNotFoundException) {
                // Must stay before the IOException clause, because FileNotFoundException derives
                // from IOException.
                bRet = false;   // ファイルなし（新規作成時）
            }
            catch (IOException) {
                bRet = false;
            }
            catch (SerializationException) {
                bRet = false;
            }
            catch (InvalidCastException) {
                bRet = false;
            }
            return (bRet);
        }


        /// <summary>
        /// Updates each kit slot that has a non-empty MAC address from the terminal list. For
        /// example, if slot 2 holds a MAC found in row 3, and row 3's ID differs from slot 2's
        /// current ID, slot 2 takes that ID and the change is recorded. Slots whose MAC is not
        /// found (a negative Search result) are left unchanged.
        /// </summary>
        private void SetObsanixIdData()
        {
            int i, nNo;
            string strMacAdd;
            bool bChanged = false;

            for (i = 0; i < OBSANIX_NUM; i++) {
                strMacAdd = m_ObsanixInfo[i].strMacAddress;
                if (string.IsNullOrEmpty(strMacAdd) == false) {
                    nNo = m_ObsanixBTList.Search(0, strMacAdd);
                    if (nNo >= 0) {
                        string strId = m_ObsanixBTList.GetData(1, nNo);
                        if (m_ObsanixInfo[i].strObsanixId != strId) {
                            m_ObsanixInfo[i].strObsanixId = strId;
                            bChanged = true;
                        }
                    }
                }
            }

            // 変更があればファイルに保存
            if (bChanged == true) {
                // Writes through ObsanixSetForm to the same kit file loaded in the constructor.
                // The file is written only if at least one ID differs, so calls that change
                // nothing do not touch the file.
                m_ObsanixSetForm.SaveObsanixInfo(ref m_ObsanixInfo, m_strObsanixFile);
            }
        }

        /// <summary>
        /// Lets the user edit the terminal list, then applies any new IDs to the kit records by MAC
        /// address.
        /// </summary>
        private void btnSetObsanixId_Click(object sender, EventArgs e)
        {
            // キット接続端末リスト
            m_ObsanixIdSettingForm.SetObsanixBTList(ref m_ObsanixBTList);
            m_ObsanixIdSettingForm.ShowDialog();

            // キット情報のIDをセット
            SetObsanixIdData();
        }

    }
}
