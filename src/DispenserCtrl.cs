/*
 * Drives a dispensing device over a serial port and records each completed dispense step into a
 * PDF log. DispensePatternLoop polls the device about every 200 ms with a status request and
 * parses the reply. It then moves a state machine held in m_dwFunction through these stages:
 * remote start, speed setting, a dispense-value command and a stop command per step, a completion
 * check, and remote end. The setters must supply the port, the progress worker, the pattern, the
 * log path list and the remarks box before the loop runs, and DispenseStart must reset the state
 * first. Each completed step is copied into m_DispenseLogData. The m_bLogSave flag decides whether
 * DispenseStart, DispenseEnd or the remote-end state still has to write that buffer out as a PDF.
 */
using System;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using SolviDex.Properties;
using iTextSharp.text;
using iTextSharp.text.pdf;
using _Font = iTextSharp.text.Font;
using _Rectangle = iTextSharp.text.Rectangle;

namespace SolviDex
{
    /// <summary>
    /// D-0.1.0(1) TF Controlクラス
    /// </summary>
    public class DispenserCtrl
    {
        /// <summary>
        /// Pause in milliseconds at the end of every loop pass, so the device is asked for its
        /// status at most about five times a second, plus the time each exchange takes.
        /// </summary>
        private const int CHECK_THREAD_INTERVAL = 200;
        private SerialPort m_SerialPort;
        /// <summary>
        /// DispensePatternLoop calls ReportProgress on this worker, which throws if the worker does
        /// not have progress reporting enabled.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;
        private OBSANIX_INFO m_ObsanixInfo;
        /// <summary>
        /// Pattern being run: InspectionData is indexed by m_nPatternPtr, and the header gives the
        /// step count nRegistNumber and the two speeds sent to the device.
        /// </summary>
        private DISPENSE_DATA m_DispenseData;
        /// <summary>
        /// Log buffer: each completed step is appended at m_nLoggingPtr in completion order, and
        /// MakeLogFile2 builds its table from this copy, not from the pattern.
        /// </summary>
        private DISPENSE_DATA m_DispenseLogData;
        /// <summary>
        /// The loop runs while this is true; it is cleared by ExitDispensePatternLoop, by a fatal
        /// port error, and by a successful remote-end command.
        /// </summary>
        private bool m_bDispenseLoop;
        private int m_nAbsorbSpeed;
        private int m_nExhaustSpeed;

        /// <summary>
        /// Index of the next pattern step to dispense; it wraps to 0 after the last step, and every
        /// wrap adds one to m_nExecuteNum.
        /// </summary>
        public int m_nPatternPtr;
        public int m_nExecuteNum;
        /// <summary>
        /// Sum of nValue over all steps completed in this run, compared with m_nObsanixMaxValue
        /// before each further step.
        /// </summary>
        public int m_nTotalValue;
        /// <summary>
        /// Count of entries in the log buffer; unlike m_nPatternPtr it does not wrap when the
        /// pattern repeats.
        /// </summary>
        public int m_nLoggingPtr;

        // 分注の状態
        private const uint OBSANIX_INIT = 0;
        private const uint OBSANIX_INIT_2 = 256;
        private const uint OBSANIX_IDLE = 0x1000;
        private const uint OBSANIX_COMMAND_OK = 0x1200;
        private const uint OBSANIX_DISPENSE = 0x2000;
        private const uint OBSANIX_DISPENSE_CK = 0x3000;
        private const uint OBSANIX_REMOTE_END = 0xf000;
        /// <summary>
        /// Current state of the loop's state machine, holding one of the OBSANIX_ constants;
        /// DispensePatternLoop does not reset it, so DispenseStart must set it to OBSANIX_INIT
        /// before the loop starts.
        /// </summary>
        private uint m_dwFunction;

        /// <summary>
        /// Overwritten from byte 6 of every status reply that passes the frame check.
        /// </summary>
        private int m_nBatLevel; // 0:RED 1:ORANGE 2:YELLOW 3:GREEN
        /// <summary>
        /// Name of the PDF last written by MakeLogFile2; PrepareMakeLogFile and EndMakeLogFile both
        /// clear it.
        /// </summary>
        private string m_strCurLogFileName;
        /// <summary>
        /// Ceiling for the run total; the loop goes to remote end before a step would bring
        /// m_nTotalValue to or past this value.
        /// </summary>
        private int m_nObsanixMaxValue = 1000000;
        private REGIST_LIST m_DataPathList;
        private TextBox m_textBikou;
        /// <summary>
        /// False means a run has started and its log is still unwritten. The same guard appears in
        /// three places: it writes the PDF only when this is false and the first log entry has a
        /// completion time.
        /// </summary>
        private bool m_bLogSave = true;
        /// <summary>
        /// Formatted with three digits into the PDF file name; it stays 999 until Initialize
        /// supplies a number.
        /// </summary>
        private int m_nObsanixNo = 999;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DispenserCtrl()
        {
            // Starting in the saved state means DispenseEnd called before any DispenseStart writes
            // nothing.
            m_bLogSave = true;
            m_strCurLogFileName = "";
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DispenserCtrl()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize( int nObsanixNo)
        {
            // Zeroes the public counters so a fresh run starts from the first step with no passes
            // and no total.
            m_nPatternPtr = 0;
            m_nExecuteNum = 0; 
            m_nTotalValue= 0; 
            m_nLoggingPtr = 0;

            // Clears the log buffer that DispenseStart, DispenseEnd and the loop later fill and
            // read.
            m_DispenseLogData.Init();
            m_DispenseLogData.DataReset();

            // The resource file is looked for next to the application's executable.
            string sJpFontFile = Application.StartupPath;
            sJpFontFile += "\\iTextAsian.dll";
            if( File.Exists(sJpFontFile) )
            {
                // Registers the resource file that CreateFont needs for the Japanese fonts in
                // MakeLogFile2 with iTextSharp 4. The served port has them built in, so the
                // file may be absent.
                BaseFont.AddToResourceSearch(sJpFontFile);
            }
            // Station number later used in the log file name, e.g. 7 gives the prefix TF007.
            m_nObsanixNo = nObsanixNo;
       }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
        }

        /// <summary>
        /// MainFormの備考テキストボックスを設定する
        /// </summary>
        /// <param name="textBikou"></param>
        public void SetBikouText(ref TextBox textBikou)
        {
            // Only the reference is kept: MakeLogFile2 reads the box's Text when it writes the
            // PDF, so the log shows the remarks present at that moment, not at the start of the
            // run.
            m_textBikou = textBikou;
        }



        /// <summary>
        /// ログフォルダパスを設定する
        /// </summary>
        /// <param name="DataPathList"></param>
        public void SetPathList(REGIST_LIST DataPathList)
        {
            // MakeLogFile2 takes the folder for the PDF from the LOG entry of this list.
            m_DataPathList = DataPathList;
        }

        /// <summary>
        /// シリアルポートを設定する
        /// </summary>
        /// <param name="SerialPort"></param>
        public void SetSerialPort(ref SerialPort SerialPort)
        {
            // The status poll and every command use this port; each command method returns false
            // at once if it is not open.
            m_SerialPort = SerialPort;
        }

        /// <summary>
        /// バックグラウンドワーカーを設定する
        /// </summary>
        /// <param name="BackgroundWorker"></param>
        public void SetBackgroundWorker(ref BackgroundWorker BackgroundWorker)
        {
            m_BackgroundWorker = BackgroundWorker;
        }

        /// <summary>
        /// TFの仕様情報を設定する
        /// </summary>
        /// <param name="ObsanixInfo"></param>
        public void SetTofutyInfo(ref OBSANIX_INFO ObsanixInfo)
        {
            m_ObsanixInfo = ObsanixInfo;
        }

        /// <summary>
        /// 吐出データ配列を設定する
        /// </summary>
        /// <param name="DispenseData"></param>
        public void SetDispensePat(ref DISPENSE_DATA DispenseData)
        {
            // The loop reads step values and speeds from this pattern and writes each step's
            // completion time back into its InspectionData.
            m_DispenseData = DispenseData;
        }

        public void SetDispenseSpeed( int nAbsSpeed, int nExhSpeed)
        {
            m_nAbsorbSpeed = nAbsSpeed;
            m_nExhaustSpeed = nExhSpeed;
        }

        /// <summary>
        /// Replaces the default ceiling of 1000000 used by the end-of-run check in
        /// OBSANIX_DISPENSE_CK.
        /// </summary>
        public void SetObsanixMaxValue(int nObsanixMaxValue)
        {
            m_nObsanixMaxValue = nObsanixMaxValue;
        }

        /// <summary>
        /// Writes the same operator, speed, climate, device, tip and reagent fields into both the
        /// pattern header and the log header. The type is fixed to Mode2000 and the inspection mode
        /// to 0. DispenseStart later replaces the log header with a copy of the pattern header and
        /// adds the date.
        /// </summary>
        public void SetInspectionHeaderData(string strWorkerName, int nExhaustSpeed, int nSuckBackSpeed, string strTemperature, string strHumidity, string strObsanixId,
                                             string strUsedChip, string strReagent)
        {
            m_DispenseData.InspectionHeader.nObsanixType = (int)DispenserDefine.eObsanix.Mode2000;
            m_DispenseData.InspectionHeader.nInspectionMode = 0;
            m_DispenseData.InspectionHeader.strWorkerName = strWorkerName;
            m_DispenseData.InspectionHeader.strTime = GetCurrentTime();
            m_DispenseData.InspectionHeader.nExhaustSpeed = nExhaustSpeed;
            m_DispenseData.InspectionHeader.nSuckBackSpeed = nSuckBackSpeed;
            m_DispenseData.InspectionHeader.strTemperative = strTemperature;
            m_DispenseData.InspectionHeader.strHumidity = strHumidity;
            m_DispenseData.InspectionHeader.strObsanixId = strObsanixId;
            m_DispenseData.InspectionHeader.strUsedChip = strUsedChip;
            m_DispenseData.InspectionHeader.strReagent = strReagent;

            m_DispenseLogData.InspectionHeader.nObsanixType = (int)DispenserDefine.eObsanix.Mode2000;
            m_DispenseLogData.InspectionHeader.nInspectionMode = 0;
            m_DispenseLogData.InspectionHeader.strWorkerName = strWorkerName;
            m_DispenseLogData.InspectionHeader.strTime = GetCurrentTime();
            m_DispenseLogData.InspectionHeader.nExhaustSpeed = nExhaustSpeed;
            m_DispenseLogData.InspectionHeader.nSuckBackSpeed = nSuckBackSpeed;
            m_DispenseLogData.InspectionHeader.strTemperative = strTemperature;
            m_DispenseLogData.InspectionHeader.strHumidity = strHumidity;
            m_DispenseLogData.InspectionHeader.strObsanixId = strObsanixId;
            m_DispenseLogData.InspectionHeader.strUsedChip = strUsedChip;
            m_DispenseLogData.InspectionHeader.strReagent = strReagent;
        }

        /// <summary>
        /// Empties the completion time of each pattern step up to nRegistNumber. The loop fills
        /// these times as steps finish, and the PDF table stops at the first entry without a time.
        /// </summary>
        public void InitDispensedataInspection()
        {
            for (int i = 0; i < m_DispenseData.InspectionHeader.nRegistNumber; i++)
            {
                m_DispenseData.InspectionData[i].strTime = "";
            }
        }

        /// <summary>
        /// Flushes any unwritten log from a previous run first, so a restart does not lose it. It
        /// then clears the log buffer, copies the header with today's date, marks the new log
        /// pending, sets the state to OBSANIX_INIT and zeroes the counters.
        /// </summary>
        public void DispenseStart()
        {
            if (!m_bLogSave && !string.IsNullOrEmpty(m_DispenseLogData.InspectionData[0].strTime))
            {
                MakeLogFile2();
                EndMakeLogFile();
            }

            m_DispenseLogData.DataReset();
            // The log header is a copy of the pattern header; the date is set only on this copy
            // and is the one shown in the PDF.
            m_DispenseLogData.InspectionHeader = m_DispenseData.InspectionHeader;
            m_DispenseLogData.InspectionHeader.strDate = GetCurrentDate();

            // From here on the log counts as pending, so the next DispenseEnd, DispenseStart or
            // remote-end state writes a PDF once at least one step has a time.
            PrepareMakeLogFile();
            m_dwFunction = OBSANIX_INIT;
            m_nPatternPtr = 0;
            m_nExecuteNum = 0;
            m_nTotalValue = 0;
            m_nLoggingPtr = 0;
        }

        /// <summary>
        /// Writes the pending log if one exists; MakeLogFile2 and EndMakeLogFile then set the flag
        /// back, so calling this twice writes only one PDF.
        /// </summary>
        public void DispenseEnd()
        {
            if (!m_bLogSave && !string.IsNullOrEmpty(m_DispenseLogData.InspectionData[0].strTime))
            {
                MakeLogFile2();
                EndMakeLogFile();
            }
        }
        /// <summary>
        /// 分注動作ループ終了
        /// </summary>
        public bool ExitDispensePatternLoop()
        {
            // Only clears the flag. The loop sees it at the top of its next pass, after the
            // current exchange and the 200 ms sleep have finished. No remote-end command is sent
            // on this path.
            m_bDispenseLoop = false;

            return true;
        }

        /// <summary>
        /// 分注動作ループ
        /// </summary>
        public bool DispensePatternLoop( )
        {
            // Stays true unless an exchange throws AbandonedMutexException, so the result is also
            // true when the loop ends through ExitDispensePatternLoop or a port error.
            bool bRet = true;
            ushort wOperation = 0;
            ushort usState = 0;
            // 32-byte buffers; a status reply is read into the first 8 bytes.
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];
            int nLen;
            bool bRes = false;

            // The counters are reset here as well as in DispenseStart, but m_dwFunction is not, so
            // a second loop call resumes the state machine where it last stood.
            m_bDispenseLoop = true;
            m_nPatternPtr = 0;
            m_nExecuteNum = 0;
            m_nTotalValue = 0;
            m_nLoggingPtr = 0;

            while (m_bDispenseLoop)
            {
                // Reset on every pass, so the CTS check below always runs.
                bRes = true;

                // シリアルポートが有効な時だけ
                if (bRes)
                {
                    try
                    {
                        bRes = false;
                        // A low CTS line only skips this pass: no request is sent, the state
                        // machine is not touched, and the loop sleeps and tries again.
                        if (m_SerialPort.CtsHolding) { bRes = true; }
                        else { bRes = false; }
                    }
                    catch (IOException)
                    {
                        // 致命的なエラーなので抜ける
                        MessageBox.Show(Resources.ids_InvalidPort, Resources.ids_AplTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A port error shows a message box and ends the loop; the state machine
                        // keeps its current state.
                        bRes = false;
                        m_bDispenseLoop = false;
                    }
                    catch (InvalidOperationException)
                    {
                        // 致命的なエラーなので抜ける
                        MessageBox.Show(Resources.ids_ClosePort, Resources.ids_AplTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bRes = false;
                        m_bDispenseLoop = false;
                    }
                }

                // 状態送信要求コマンドを作成
                if (bRes)
                {
                    // Frame layout: STX, a 16-bit length low byte first, the command byte, and
                    // ETX. The length counts the bytes after the length field, ETX included: here
                    // 0x46 and ETX give 2. The same rule gives 4 for the speed frame and 6 for the
                    // value frame.
                    int ptr = 0;
                    byBufW[ptr++] = 0x02;
                    byBufW[ptr++] = 0x02;       // データ長
                    byBufW[ptr++] = 0x00;
                    byBufW[ptr++] = 0x46;       // 状態要求コマンド
                    byBufW[ptr++] = 0x03;

                    // 状態送信要求コマンドを送信する
                    nLen = ptr;
                    try
                    {
                        try
                        {
                            m_SerialPort.Write(byBufW, 0, nLen);
                        }
                        catch (TimeoutException)
                        {
                            // 致命的なエラーなので抜ける
                            MessageBox.Show(Resources.ids_DisconnectPort,
                                Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRes = false;
                            m_bDispenseLoop = false;
                        }
                        catch (IOException)
                        {
                            // 致命的なエラーなので抜ける
                            MessageBox.Show(Resources.ids_DisconnectPort,
                                Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRes = false;
                            m_bDispenseLoop = false;
                        }

                        // 状態送信コマンドを受信する
                        if (bRes)
                        {
                            // STXパケットを受信する
                            bRes = GetSerialSTXPacket(ref byBufR, 8, 500);

                            // 受信状態を解釈する
                            if (bRes)
                            {
                                if (byBufR[0] == 0x02 &&           // STX
                                    byBufR[3] == 0x46 &&           // 状態送信要求コマンド
                                    byBufR[7] == 0x03)             // ETX
                                {
                                    // The two operation bytes are read low byte first: bytes 0x10
                                    // then 0x04 give wOperation 0x0410. usState keeps only the
                                    // high byte, here 0x0400.
                                    wOperation = byBufR[4];
                                    wOperation |= (UInt16)(byBufR[5] << 8);
                                    usState = (UInt16)(wOperation & 0xFF00);
                                    m_nBatLevel = byBufR[6];    // 残量
                                }
                                else
                                {
                                    bRes = false;
                                }
                            }
                            // After a missing or malformed reply, input is drained until 500 ms
                            // pass with no byte arriving, so the next request starts clean; this
                            // pass then skips the state machine.
                            if (!bRes)
                            {
                                ClearSerialBuffermsec(500);
                            }
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        bRet = false;
                    }
                }

                // 現在の装置の動作状態を解釈する
                if (bRes)
                {
                    // At most one state step is taken per poll. A command that fails leaves
                    // m_dwFunction unchanged, so the same command is sent again on a later poll
                    // when the status still matches.
                    switch (m_dwFunction)
                    {
                        case OBSANIX_INIT:      // ０）OBSANIX_INIT
                            // Sends the remote-start command for these status values and moves on
                            // only if the device confirms it. When the status is already 0x410 the
                            // command is skipped; any other status keeps waiting in this state.
                            if (usState == 0x100 || wOperation == 0x30 || wOperation == 0x210 || wOperation == 0x310)
                            {
                                if (!SetObsanixRemote())
                                {
                                    break;
                                }
                                m_dwFunction = OBSANIX_INIT_2;
                                break;
                            }
                            else if (wOperation == 0x410)
                            {
                                m_dwFunction = OBSANIX_INIT_2;
                                break;
                            }
                            break;

                        case OBSANIX_INIT_2:    // １）OBSANIX_INIT_2
                            // Both speeds come from the pattern header set by
                            // SetInspectionHeaderData, not from SetDispenseSpeed.
                            int nExhaustSpeed = m_DispenseData.InspectionHeader.nExhaustSpeed;
                            int nSuckBackSpeed = m_DispenseData.InspectionHeader.nSuckBackSpeed;

                            // Ｔｆランニング駆動信号設定
                            if (!SetObsanixSpeed(nExhaustSpeed, nSuckBackSpeed))
                            {
                                break;
                            }
                            m_dwFunction = OBSANIX_IDLE;
                            break;

                        case OBSANIX_IDLE:      // ２）OBSANIX_IDLE
                            // In idle, status 0x410 sends the current step's value and suck-back,
                            // and moves on only when the device confirms. Status 0x460 or 0x490
                            // sends the stop command and goes straight to the completion check.
                            if (wOperation == 0x410)
                            {
                                // 吐出量を取得する
                                int nValue = m_DispenseData.InspectionData[m_nPatternPtr].nValue;
                                int nSuckBack = m_DispenseData.InspectionData[m_nPatternPtr].nSuckBackVal;

                                // 吐出信号設定
                                if (SetObsanixExhaustValue(nValue, nSuckBack))
                                {
                                    m_dwFunction = OBSANIX_COMMAND_OK;
                                }
                            }
                            else if (wOperation == 0x460 || wOperation == 0x490)
                            {
                                if (!SetObsanixDispenseEnd())
                                {
                                    break;
                                }
                                m_dwFunction = OBSANIX_DISPENSE_CK;
                            }
                            break;

                        case OBSANIX_COMMAND_OK:// ２．５）OBSANIX_COMMAND_OK
                            // After the value is accepted, the state waits for one of these three
                            // statuses, then sends the stop command. Each step is therefore one
                            // value command followed by one stop command.
                            if (wOperation == 0x410 || wOperation == 0x460 || wOperation == 0x490)
                            {
                                if (!SetObsanixDispenseEnd())
                                {
                                    break;
                                }
                                m_dwFunction = OBSANIX_DISPENSE_CK;
                            }
                            break;

                        case OBSANIX_DISPENSE_CK:// ２．６）OBSANIX_DISPENSE_CK
                            // Status 0x490 reports an error with the index of the step in progress
                            // and goes to remote end without recording that step.
                            if (wOperation == 0x490)      // 異常終了
                            {
                                m_BackgroundWorker.ReportProgress((int)DispenserDefine.ProgRepKind.Error, m_nPatternPtr);
                                m_dwFunction = OBSANIX_REMOTE_END;
                                break;
                            }

                            // Records the step: its time is stamped in the pattern, the entry is
                            // copied to the log, and the log count and running total grow. With
                            // nRegistNumber 3, finishing step index 2 sets the pointer back to 0
                            // and raises m_nExecuteNum by one.
                            m_DispenseData.InspectionData[m_nPatternPtr].strTime = GetCurrentTime();
                            m_DispenseLogData.InspectionData[m_nLoggingPtr] = m_DispenseData.InspectionData[m_nPatternPtr];
                            m_nLoggingPtr++;
                            m_DispenseLogData.InspectionHeader.nRegistNumber = m_nLoggingPtr;
                            m_nTotalValue += m_DispenseData.InspectionData[m_nPatternPtr].nValue;
                            m_nPatternPtr++;
                            if (m_nPatternPtr >= m_DispenseData.InspectionHeader.nRegistNumber)
                            {
                                m_nPatternPtr = 0;
                                m_nExecuteNum++;
                            }
                            // Three reports follow each completed step: the index of the next
                            // step, the number of full passes, and the running total.
                            m_BackgroundWorker.ReportProgress((int)DispenserDefine.ProgRepKind.Sequece, m_nPatternPtr);
                            m_BackgroundWorker.ReportProgress((int)DispenserDefine.ProgRepKind.Times, m_nExecuteNum);
                            m_BackgroundWorker.ReportProgress((int)DispenserDefine.ProgRepKind.Total, m_nTotalValue);

                            // Looks one step ahead. With a maximum of 1000 and a total of 900, a
                            // next value of 100 gives 1000 and ends the run, while a next value of
                            // 99 continues. The step at the new pointer is never started.
                            if (m_nTotalValue + m_DispenseData.InspectionData[m_nPatternPtr].nValue >= m_nObsanixMaxValue)
                            {
                                // あと一度のラン分は吐出しきれない。すなわちレジスト終了
                                m_dwFunction = OBSANIX_REMOTE_END;
                                break;
                            }

                            m_dwFunction = OBSANIX_IDLE;
                            break;

                        // A successful release writes any pending log and ends the loop. On
                        // failure the state stays, and release is tried again on the next poll
                        // that gets a valid status.
                        case OBSANIX_REMOTE_END:// Ｅ）OBSANIX_REMOTE_END
                            // 接続解除
                            if (SetObsanixRemoteEnd())
                            {
                                // まだログファイルに記録されていない部分があれば、吐き出し
                                if (!m_bLogSave && !string.IsNullOrEmpty(m_DispenseLogData.InspectionData[0].strTime))
                                {
                                    MakeLogFile2();
                                    EndMakeLogFile();
                                }

                                bRet = true;
                                m_bDispenseLoop = false;
                            }
                            break;

                        default:
                            break;
                    }
                }

                // スレッド間隔待ち
                Thread.Sleep(CHECK_THREAD_INTERVAL);
            }

            return bRet;
        }

        /// <summary>
        /// 通信入力データを指定時間までクリアする
        /// </summary>
        /// <param name="nMsec"></param>
        /// <returns></returns>
        public bool ClearSerialBuffermsec ( int nMsec)
        {
            // Tick counts are masked to be non-negative. The timer restarts whenever bytes are
            // found, so the method returns only after nMsec of continuous quiet: with 500 and a
            // byte at 300 ms it runs until about 800 ms. It polls without sleeping.
            int nTime1 = Environment.TickCount & Int32.MaxValue;
            int nTime2 = Environment.TickCount & Int32.MaxValue;
            int nRecvBytes;
            // 通信入力データが無くなるまでクリアし続ける
            if (!m_SerialPort.IsOpen)
            {
                // Returns false only for a closed port; otherwise true after the quiet period,
                // having discarded both the input and output buffers.
                return false;
            }
            while ((nTime2 - nTime1) < nMsec)
            {
                nRecvBytes = m_SerialPort.BytesToRead;
                if (nRecvBytes != 0)
                {
                    m_SerialPort.DiscardOutBuffer();
                    m_SerialPort.DiscardInBuffer();
                    nTime2 = Environment.TickCount & Int32.MaxValue;
                    nTime1 = nTime2;
                }
                else
                {
                    nTime2 = Environment.TickCount & Int32.MaxValue;
                }
            }
            return true;
        }

        /// <summary>
        /// 通信処理を行う(型を変更)
        /// </summary>
        /// <returns>False時は通信失敗</returns>
        public bool GetSerialSTXPacket(ref byte[] byBufR, int nBytes, int nTime)
        {
            // Reads one byte at a time through four states: skip until 0x02, low length byte, high
            // length byte, then payload until wDataSize bytes have arrived. For a 6-byte call and
            // the bytes 02 03 00 90 06 03, the length is 3 and it returns true with 6 bytes
            // stored.
            byte[] byRead = new byte[4];
            int nTime1 = Environment.TickCount & Int32.MaxValue;
            int nTime2 = Environment.TickCount & Int32.MaxValue;
            int wDataSize = 0;
            int wIndex = 0;
            int nState = 0;
            int nCount = 0;

            for (int i = 0; i < nBytes; i++)
            {
                // Prefills the expected span with 0xff, so callers that test fixed positions see
                // 0xff, not stale data, where no byte arrived.
                byBufR[i] = 0xff;
            }
            if (!m_SerialPort.IsOpen)
            {
                return false;
            }

            // The timeout counts from the last byte received, not from the call, so a slowly
            // trickling frame can take longer than nTime in total.
            while ((nTime2 - nTime1) < nTime)
            {
                try
                {
                    if (m_SerialPort.BytesToRead != 0)
                    {
                        m_SerialPort.Read(byRead, 0, 1);
                        switch (nState)
                        {
                            case 0:
                                if (byRead[0] == 0x02)
                                {
                                    byBufR[nCount++] = byRead[0];
                                    nState = 1;
                                }
                                break;
                            case 1:
                                wDataSize = byRead[0];
                                byBufR[nCount++] = byRead[0];
                                nState = 2;
                                break;
                            case 2:
                                wDataSize |= byRead[0] << 8;
                                byBufR[nCount++] = byRead[0];
                                nState = 3;
                                break;
                            case 3:
                                byBufR[nCount++] = byRead[0];
                                wIndex++;
                                // The check follows the increment, so a length field of 0 still
                                // waits for one payload byte.
                                if (wIndex >= wDataSize)
                                {
                                    return true;
                                }
                                break;
                        }
                        // A frame longer than nBytes returns false as soon as nBytes bytes are
                        // stored, so nothing is written past index nBytes - 1.
                        if (nCount >= nBytes)
                        {
                            return false;
                        }
                        nTime2 = Environment.TickCount & Int32.MaxValue;
                        nTime1 = nTime2;
                    }
                    else
                    {
                        // Sleeps 5 ms while no byte is waiting, and does not reset the timer.
                        Thread.Sleep(5);
                        nTime2 = Environment.TickCount & Int32.MaxValue;
                    }
                }
                catch (System.InvalidOperationException)
                {
                    return false;
                }
                catch (TimeoutException)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 通信処理を行う
        /// </summary>
        /// <returns>False時は通信失敗</returns>
        public bool WaitSerialReceive(int nBytes, int nTime)
        {
            // Returns true as soon as at least nBytes are buffered, without reading them. The
            // timer restarts whenever the buffered count changes, so it times out only after nTime
            // ms with no new data.
            int nTime1 = Environment.TickCount & Int32.MaxValue;
            int nTime2 = Environment.TickCount & Int32.MaxValue;
            int nRecvBytes, nOldRecvBytes = 0;

            if (!m_SerialPort.IsOpen)
            {
                return false;
            }
            while ((nTime2 - nTime1) < nTime)
            {
                // 受信データ長を取得
                nRecvBytes = m_SerialPort.BytesToRead;
                // 受信データ長が指定データ長を超えていたらtrueを返却
                if (nRecvBytes >= nBytes)
                {
                    return true;
                }
                Thread.Sleep(20);
                nTime2 = Environment.TickCount & Int32.MaxValue;
                // 受信データ長が増えていたらタイマーをクリア
                if (nRecvBytes != nOldRecvBytes)
                {
                    nOldRecvBytes = nRecvBytes;
                    nTime1 = nTime2;
                }
            }
            return false;
        }


        /// <summary>
        /// TMT通信確認コマンド送信
        /// </summary>
        /// <returns></returns>
        public bool CheckResponse()
        {
            // Drains input until 300 ms of quiet, sends the single byte 0x05 and waits up to 500
            // ms for one byte. It returns true only if the byte read is 0x06.
            byte[] byBufR = new byte[16];
            byte[] byBufW = new byte[4];
            bool bRes = false;

            if (!m_SerialPort.IsOpen)
            {
                return bRes;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x05;

            try
            {
                ClearSerialBuffermsec(300);
                m_SerialPort.Write(byBufW, 0, ptr);

                // 送信文字数分受信するまで待つ
                WaitSerialReceive(1, 500);
                // Runs whatever the wait returned; if nothing has arrived, Read blocks until the
                // port's read timeout and the TimeoutException below yields false.
                m_SerialPort.Read(byBufR, 0, 1);

                if (byBufR[0] == 0x06)
                {
                    bRes = true;
                }
            }
            catch (TimeoutException) // データが来ないので抜ける
            {
                bRes = false;
            }
            catch (IOException)
            {
                bRes = false;
            }

            return bRes;
        }


        /// <summary>
        /// TMT遠隔変更開始信号設定
        /// </summary>
        /// <returns></returns>
        private bool SetObsanixRemote()
        {
            // The command methods share one pattern: write the frame, read a 6-byte reply, then
            // check STX, the echoed command at index 3 and ETX at index 5. True needs 0x06 at
            // index 4.
            bool bRet = false;
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];

            if (!m_SerialPort.IsOpen)
            {
                return bRet;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x02; // STX
            byBufW[ptr++] = 0x02; // DataLen
            byBufW[ptr++] = 0x00;
            byBufW[ptr++] = 0x90; // TMT遠隔変更開始信号設定
            byBufW[ptr++] = 0x03; // ETX

            try
            {
                try
                {
                    // 送信文字数分送信
                    m_SerialPort.Write(byBufW, 0, ptr);
                }
                catch (TimeoutException) // 500ms待ってもデータが来ないので抜ける
                {
                    MessageBox.Show(Resources.ids_DisconnectPort,
                        Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 送信文字数分受信するまで待つ
                GetSerialSTXPacket(ref byBufR, 6, 500);

                if (byBufR[0] == 0x02 && // STX
                    byBufR[3] == 0x90 && // TMT遠隔変更開始信号設定
                    byBufR[5] == 0x03)   // ETX
                {
                    if (byBufR[4] == 0x06)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    // A malformed or missing reply is followed by a drain until 300 ms of quiet,
                    // so leftover bytes do not corrupt the next status reply.
                    ClearSerialBuffermsec(300);
                }
            }
            catch (AbandonedMutexException)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Sends the run speeds with command 0x91, using the same reply check and drain as
        /// SetObsanixRemote.
        /// </summary>
        private bool SetObsanixSpeed(int nExhaustSpeed, int nSuckBackSpeed)
        {
            bool bRet = false;
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];

            if (!m_SerialPort.IsOpen)
            {
                return bRet;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x02; // STX
            byBufW[ptr++] = 0x04; // DataLen
            byBufW[ptr++] = 0x00;
            byBufW[ptr++] = 0x91; // Ｔｆランニング駆動信号設定
            // Each speed is sent as one byte, so only its low 8 bits reach the device: 300 is sent
            // as 44.
            byBufW[ptr++] = (byte)nExhaustSpeed;    // 吐出速度
            byBufW[ptr++] = (byte)nSuckBackSpeed;    // 吸引速度
            byBufW[ptr++] = 0x03; // ETX

            try
            {
                try
                {
                    // 送信文字数分送信
                    m_SerialPort.Write(byBufW, 0, ptr);
                }
                catch (TimeoutException) // 500ms待ってもデータが来ないので抜ける
                {
                    MessageBox.Show(Resources.ids_DisconnectPort,
                        Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 送信文字数分受信するまで待つ
                GetSerialSTXPacket(ref byBufR, 6, 500);

                if (byBufR[0] == 0x02 &&      // STX
                    byBufR[3] == 0x91 &&     // Ｔｆランニング駆動信号設定
                    byBufR[5] == 0x03)       // ETX
                {
                    if (byBufR[4] == 0x06)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    ClearSerialBuffermsec(300);
                }
            }
            catch (AbandonedMutexException)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Ｔｆ吐出信号設定
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="nSuckBack"></param>
        /// <returns></returns>
        private bool SetObsanixExhaustValue(int nValue, int nSuckBack)
        {
            bool bRet = false;
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];

            if (!m_SerialPort.IsOpen)
            {
                return bRet;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x02; // STX
            byBufW[ptr++] = 0x06; // DataLen
            byBufW[ptr++] = 0x00;
            byBufW[ptr++] = 0x92; // Ｔｆ吐出信号設定
            // Both amounts go out as 16-bit values low byte first: 1234 (0x04D2) is sent as D2 04.
            // Any bits above 16 are dropped.
            byBufW[ptr++] = (byte)(nValue & 0xFF);
            byBufW[ptr++] = (byte)((nValue >> 8) & 0xFF);
            byBufW[ptr++] = (byte)(nSuckBack & 0xFF); // 吸引量
            byBufW[ptr++] = (byte)((nSuckBack >> 8) & 0xFF); // 吸引量
            byBufW[ptr++] = 0x03; // ETX

            try
            {
                try
                {
                    // 送信文字数分送信
                    m_SerialPort.Write(byBufW, 0, ptr);
                }
                catch (TimeoutException) // 500ms待ってもデータが来ないので抜ける
                {
                    MessageBox.Show(Resources.ids_DisconnectPort,
                        Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 送信文字数分受信するまで待つ
                GetSerialSTXPacket(ref byBufR, 6, 500);

                if (byBufR[0] == 0x02 &&      // STX
                    byBufR[3] == 0x92 &&     // Ｔｆ吐出信号設定
                    byBufR[5] == 0x03)       // ETX
                {
                    if (byBufR[4] == 0x06)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    ClearSerialBuffermsec(300);
                }
            }
            catch (AbandonedMutexException)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Ｔｆ吐出停止信号設定
        /// </summary>
        /// <returns></returns>
        public bool SetObsanixDispenseEnd()
        {
            bool bRet = false;
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];

            if (!m_SerialPort.IsOpen)
            {
                return bRet;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x02; // STX
            byBufW[ptr++] = 0x02; // DataLen
            byBufW[ptr++] = 0x00;
            byBufW[ptr++] = 0x9D; // Ｔｆ吐出停止信号設定
            byBufW[ptr++] = 0x03; // ETX

            try
            {
                try
                {
                    // 送信文字数分送信
                    m_SerialPort.Write(byBufW, 0, ptr);
                }
                catch (TimeoutException) // 500ms待ってもデータが来ないので抜ける
                {
                    MessageBox.Show(Resources.ids_DisconnectPort,
                        Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 送信文字数分受信するまで待つ
                GetSerialSTXPacket(ref byBufR, 6, 500);

                if (byBufR[0] == 0x02 &&      // STX
                    byBufR[3] == 0x9D &&     // Ｔｆ吐出停止信号設定
                    byBufR[5] == 0x03 &&     // ETX
                    byBufR[4] == 0x06)
                {
                    bRet = true;
                }
            }
            catch (AbandonedMutexException)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 遠隔変更停止信号設定
        /// </summary>
        /// <returns></returns>
        public bool SetObsanixRemoteEnd()
        {
            bool bRet = false;
            byte[] byBufR = new byte[0x20];
            byte[] byBufW = new byte[0x20];

            if (!m_SerialPort.IsOpen)
            {
                return bRet;
            }

            int ptr = 0;
            byBufW[ptr++] = 0x02; // STX
            byBufW[ptr++] = 0x02; // DataLen
            byBufW[ptr++] = 0x00;
            byBufW[ptr++] = 0x9F; // 遠隔変更停止信号設定
            byBufW[ptr++] = 0x03; // ETX

            try
            {
                try
                {
                    // 送信文字数分送信
                    m_SerialPort.Write(byBufW, 0, ptr);
                }
                catch (TimeoutException) // 500ms待ってもデータが来ないので抜ける
                {
                    MessageBox.Show(Resources.ids_DisconnectPort,
                        Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 送信文字数分受信するまで待つ
                GetSerialSTXPacket(ref byBufR, 6, 500);

                if (byBufR[0] == 0x02 &&      // STX
                    byBufR[3] == 0x9F &&     // 遠隔変更停止信号設定
                    byBufR[5] == 0x03)       // ETX
                {
                    if (byBufR[4] == 0x06)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    ClearSerialBuffermsec(300);
                }
            }
            catch (AbandonedMutexException)
            {
                bRet = false;
            }

            return bRet;
        }


        /// <summary>
        /// 検査ログファイル作成開始
        /// </summary>
        private void PrepareMakeLogFile()
        {
            // Marks a log as pending for the run that is starting.
            m_bLogSave = false;
            m_strCurLogFileName = "";
        }

        /// <summary>
        /// 検査ログファイル作成終了
        /// </summary>
        private void EndMakeLogFile()
        {
            // Marks the log as written; it also empties the file name set by MakeLogFile2, so the
            // name is kept only between those two calls.
            m_bLogSave = true;
            m_strCurLogFileName = "";
        }


        /// <summary>
        /// 検査データからログファイルを作成する２
        /// </summary>
        private void MakeLogFile2()
        {
            // Writes the log buffer to a PDF in the LOG folder. The name is TF, the three-digit
            // station number, an underscore, the yyyyMMdd_HHmmss stamp and .pdf, e.g. TF007_
            // followed by the stamp.
            string strPath, strFileName, strText;

            DateTime d = System.DateTime.Now;
            string date = d.ToString("yyyyMMdd_HHmmss");

            strPath = m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG);
            strFileName = "TF";
            strFileName += m_nObsanixNo.ToString("000");
            strFileName += "_";
            strFileName += date;
            strFileName += ".pdf";
            m_strCurLogFileName = strFileName;

            // The flag is set before writing, so a failed write is not retried by the pending-log
            // guards.
            m_bLogSave = true;

            Document doc = new Document(PageSize.A4);
            try
            {
                strPath += "\\";
                strPath += strFileName;
                // FileMode.Create replaces any file of the same name; names differ only when the
                // second changes.
                PdfWriter.GetInstance(doc, new FileStream(strPath, FileMode.Create));

                // Two Japanese CID fonts with the UniJIS-UCS2-HW-H encoding, not embedded, at 10
                // and 12 points.
                _Font normalFont = new _Font(
                    BaseFont.CreateFont("HeiseiMin-W3", "UniJIS-UCS2-HW-H", false), 10);
                _Font titleFont = new _Font(
                    BaseFont.CreateFont("HeiseiKakuGo-W5", "UniJIS-UCS2-HW-H", false), 12);
                doc.Open();
                Table table;
                Cell cell;

                // Header table with two equal columns; the title cell spans both.
                table = new Table(2);
                table.Width = 100;
                table.Widths = new float[] { 0.5f, 0.5f };
                table.DefaultHorizontalAlignment = Element.ALIGN_LEFT;
                table.DefaultVerticalAlignment = Element.ALIGN_MIDDLE;
                table.Padding = 3; // cell padding
                table.Spacing = 0; // cell spacing
                table.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);

                strText = Resources.ids_LogTitleMode;
                cell = new Cell(new Phrase(strText, titleFont));
                cell.Colspan = 2;
                table.AddCell(cell);

                strText = Resources.ids_LogTitleObsanixNo;
                strText += m_DispenseLogData.InspectionHeader.strObsanixId;
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleDate;
                strText += m_DispenseLogData.InspectionHeader.strDate;
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleReagent;
                strText += m_DispenseLogData.InspectionHeader.strReagent;
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleValue;
                switch (m_DispenseLogData.InspectionHeader.nObsanixType)
                {
                    case (int)DispenserDefine.eObsanix.Mode2020:
                        strText += "20";
                        break;
                    case (int)DispenserDefine.eObsanix.Mode2250:
                        strText += "250";
                        break;
                    case (int)DispenserDefine.eObsanix.Mode2000:
                        strText += "1000";
                        break;
                }
                strText += Resources.ids_UnitofValue;
                strText = "";
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleWorker;
                strText += m_DispenseLogData.InspectionHeader.strWorkerName;
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleTip;
                strText += m_DispenseLogData.InspectionHeader.strUsedChip;
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleTemperature;
                strText += m_DispenseLogData.InspectionHeader.strTemperative;
                strText += Resources.ids_LogTitleTemperatureUnit;

                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                strText = Resources.ids_LogTitleHumidity;
                strText += m_DispenseLogData.InspectionHeader.strHumidity;
                strText += " %";
                cell = new Cell(new Phrase(strText, titleFont));
                table.AddCell(cell);

                // CRLF and lone CR are turned into LF, trailing newlines are trimmed, and the text
                // is split: "a\r\nb\r\n" gives "a" and "b". Empty text still yields one empty
                // line, so index 0 always exists.
                string[] stringlist = m_textBikou.Text.Replace("\r\n", "\n").Replace('\r', '\n').TrimEnd('\n').Split('\n');
                strText = Resources.ids_LogTitleRemarks;
                strText += stringlist[0];
                cell = new Cell(new Phrase(strText, titleFont));
                cell.Colspan = 2;
                table.AddCell(cell);
                int nLine = stringlist.Length;
                // Lines after the first get their own full-width rows, indented with spaces under
                // the remarks title.
                for (int i = 1; i < nLine; i++)
                {
                    strText = "            ";
                    strText += stringlist[i];
                    cell = new Cell(new Phrase(strText, titleFont));

                    cell.Colspan = 2;
                    table.AddCell(cell);
                }


                doc.Add(table);

                // Two blank paragraphs separate the header table from the step table.
                doc.Add(new Paragraph(" ", normalFont));
                doc.Add(new Paragraph(" ", normalFont));


                //表示          ↓横数            
                table = new Table(4);
                table.Width = 100;
                table.Widths = new float[] { 0.16f, 0.28f, 0.28f, 0.28f };
                //座標                  ↑横幅(合計100)
                table.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
                table.DefaultVerticalAlignment = Element.ALIGN_MIDDLE;
                table.Padding = 3; // cell padding
                table.Spacing = 0; // cell spacing
                table.BorderColor = new iTextSharp.text.BaseColor(0, 0, 0);

                cell = new Cell(new Phrase("order", normalFont));
                cell.GrayFill = 0.8f;
                table.AddCell(cell);

                cell = new Cell(new Phrase("Volume", normalFont));
                cell.GrayFill = 0.8f;
                table.AddCell(cell);

                cell = new Cell(new Phrase("Suckback", normalFont));
                cell.GrayFill = 0.8f;
                table.AddCell(cell);

                cell = new Cell(new Phrase("Time", normalFont));
                cell.GrayFill = 0.8f;
                table.AddCell(cell);

                // Rows run up to the log header's count, which the loop keeps equal to
                // m_nLoggingPtr. They stop at the first entry without a time, and rows are
                // numbered from 1.
                for (int i = 0; i < m_DispenseLogData.InspectionHeader.nRegistNumber; i++)
                {
                    strText = m_DispenseLogData.InspectionData[i].strTime;
                    if (string.IsNullOrEmpty(strText))
                    {
                        break;
                    }
                    strText = (i + 1).ToString();
                    cell = new Cell(new Phrase(strText, normalFont));
                    table.AddCell(cell);
                    // Stored amounts are in tenths: 125 prints as 12.5 and 5 as 0.5, since the
                    // format always keeps one integer digit and one decimal.
                    double val = m_DispenseLogData.InspectionData[i].nValue;
                    val = val / 10.0f;
                    strText = val.ToString("###0.0");
                    cell = new Cell(new Phrase(strText, normalFont));
                    table.AddCell(cell);
                    val = m_DispenseLogData.InspectionData[i].nSuckBackVal;
                    val = val / 10.0f;
                    strText = val.ToString("###0.0");
                    cell = new Cell(new Phrase(strText, normalFont));
                    table.AddCell(cell);
                    strText = m_DispenseLogData.InspectionData[i].strTime;
                    cell = new Cell(new Phrase(strText, normalFont));
                    table.AddCell(cell);
                }

                doc.Add(table);
            }
            catch (Exception ex)
            {
                // Any failure while building the PDF shows its message; a partly written file may
                // stay in the folder.
                MessageBox.Show(ex.Message, Resources.ids_Error);
            }
            finally
            {
                // Close finishes the document, and any exception it throws is ignored, so the
                // method never throws to its caller.
                try
                {
                    doc.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 現在の日付を取得する
        /// </summary>
        /// <returns></returns>
        public string GetCurrentDate()
        {
            // In a .NET custom format the slash is replaced by the current culture's date
            // separator, so the printed separator can differ from "/".
            System.DateTime d = DateTime.Now;
            return d.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// 現在の時間を取得する
        /// </summary>
        /// <returns></returns>
        public string GetCurrentTime()
        {
            // 24-hour time, with the colon replaced by the culture's time separator. It stamps
            // step completion, and an empty stamp marks an unused log entry.
            System.DateTime d = DateTime.Now;
            return d.ToString("HH:mm:ss");
        }

    }
}
