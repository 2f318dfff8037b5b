/*
 * Drives a dialog that sets up a printer ID over a Bluetooth serial port. Load fills two parallel
 * combo boxes with Bluetooth COM ports and MAC addresses taken from WMI and the registry. Open
 * connects and treats the firmware version reply as a connection test. Register writes the ID and
 * records the MAC beside it. Each exchange clears both port buffers, writes one request, polls
 * BytesToRead through WaitSerialReceive and then reads. All of this runs inside UI event handlers,
 * so the form blocks for up to each timeout.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace SolviDex
{
    /// <summary>
    /// Settings window that opens a Bluetooth serial port, checks the firmware version, and reads
    /// or writes the printer's six-character ID. It then records the address and ID in the list
    /// passed to SetObsanixBTList. Two command sets are used: STX length-framed packets for most
    /// firmware, and ESC flash-bank commands when the version starts with "Eb".
    /// </summary>
    public class ObsanixNoSettingForm : Form
    {
        #region コード共通定数
        /// <summary>
        /// Frame bytes for both command sets: STX and ETX wrap the length-prefixed packets, while
        /// ESC and CR open and close the fixed 12-byte ESC commands.
        /// </summary>
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ENQ = 0x05;
        private const byte ACK = 0x06;
        private const byte LF = 0x0a;
        private const byte CR = 0x0d;
        private const byte ESC = 0x1b;
        private const byte NACK = 0x15;
        #endregion

        #region "コード定義"
        // 着信印字機ID書込み終了状態
        public bool m_bWritten;
        /// <summary>
        /// Holds the list given to SetObsanixBTList. Both registration paths call AddRegist and
        /// SaveData on it after a successful write, so it must be set before the Register button is
        /// pressed.
        /// </summary>
        private REGIST_LIST_2 m_ObsanixBTList;
        #endregion

        public void SetObsanixBTList(ref REGIST_LIST_2 ObsanixBTList)
        {
            m_ObsanixBTList = ObsanixBTList;
        }

        #region ローカル定義
        private SerialPort m_SerialPort = new SerialPort();
        /// <summary>
        /// Set by btnOpen_Click from the first two version characters. It stays fixed until the
        /// port is reopened and decides which command set btnRegist_Click uses.
        /// </summary>
        private bool m_bObsanixEb;
        #endregion

        #region サブルーチン

        public ObsanixNoSettingForm()
        {
            InitializeComponent();
        }

        #region "印字機ID読み込み処理 - ReadFromObsanixId()"
        /// <summary>
        /// Sends the STX 'N' request and accepts only an 11-byte reply shaped STX, two length
        /// bytes, 'N', six ID bytes, ETX. The six bytes are returned as characters in strObsanixId,
        /// which is empty on any failure.
        /// </summary>
        private bool ReadFromObsanixId(ref string strObsanixId)
        {
            byte[] byBufW = new byte[16];
            byte[] byBufR = new byte[16];
            bool isResult = false;
            strObsanixId = "";

            int nPutByte = 0;
            byBufW[nPutByte++] = STX;
            // The little-endian length counts the bytes after the header: here the command byte
            // 'N' and the ETX, which makes 2.
            byBufW[nPutByte++] = 0x02;          // 2 バイトの長さを格納
            byBufW[nPutByte++] = 0x00;          // ↑
            byBufW[nPutByte++] = (byte)'N';     // 印字機IDの読み出し
            byBufW[nPutByte++] = ETX;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();

                // 印字機IDの読み出しコード送信
                m_SerialPortId.Write(byBufW, 0, nPutByte);

                // コード受信
                WaitSerialReceive(11, 2000);        // 受信：計11バイトを2秒待つ
                // A 200 ms idle limit is enough here, because WaitSerialReceive has usually
                // buffered the whole reply already.
                if (true == GetSerialSTXPacket(ref byBufR, 11, 200))
                {
                    // STXを検知して以下のパケットを受信
                    // 上記待ち受信で、順調に受け取れていると、ここにはすぐに来る

                    // 受信できた応答コードのチェック
                    if (byBufR[0] == STX && byBufR[3] == (byte)'N' && byBufR[10] == ETX)
                    {
                        // 印字機の返答ID値を strObsanixId へ抽出
                        nPutByte = 4;
                        for (; nPutByte < 10; nPutByte++)
                            strObsanixId += ((char)byBufR[nPutByte]);

                        isResult = true;
                    }
                    else    // 受信コードがNGなら結果=失敗
                    {
                        isResult = false;
                    }
                }
                else    // 上記で受け取れないか、タイミングによりSTXが受信できていなければ結果=失敗
                {
                    isResult = false;
                }
            }
            catch (TimeoutException)
            {
                isResult = false;
            }

            return isResult; // 印字機IDの読み出し成否の結果
        }
        #endregion

        #region "印字機ID部印刷文字書込み処理 - WriteObsanixId()"
        /// <summary>
        /// Always sends 11 bytes: STX, length 8, 'M', six ID bytes, ETX. A success is a reply whose
        /// fourth byte is ACK inside an STX packet of at most 5 bytes.
        /// </summary>
        private bool WriteObsanixId(string strObsanixId)
        {
            byte[] byBufW = new byte[16];   // 読み書き共用
            byte[] byBufR = new byte[16];   // 読み書き共用
            bool isResult = false;
            int nSrcLength = strObsanixId.Length;
            // Only the first six characters are sent. For example, "AB12CD9" is sent as "AB12CD".
            if (nSrcLength > 6) nSrcLength = 6;

            int nPutByte = 0;
            byBufW[nPutByte++] = STX;
            byBufW[nPutByte++] = 0x08;      // 8 バイトの長さを格納
            byBufW[nPutByte++] = 0x00;      // ↑
            byBufW[nPutByte++] = (byte)'M'; // ←印字用IDの保存

            for (int i = 0; i < 6; i++)     // IDは常に6桁で送る
            {
                if (i < nSrcLength)
                {
                    char cPutData = strObsanixId[i];
                    // The char is cast straight to a byte, so only its low 8 bits reach the
                    // printer. The KeyPress filter limits typed input to ASCII.
                    byBufW[nPutByte++] = (byte)cPutData;
                }
                else
                {
                    // Short IDs are padded with 0xFF. For example, "12" becomes
                    // '1','2',FF,FF,FF,FF.
                    byBufW[nPutByte++] = 0xff;
                }
            }
            byBufW[nPutByte++] = ETX;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();

                // 印字機ID書込みコード送信
                m_SerialPortId.Write(byBufW, 0, nPutByte);

                // コード受信
                WaitSerialReceive(5, 2000);        // 受信：計5バイトを2秒待つ
                if (true == GetSerialSTXPacket(ref byBufR, 5, 200))
                {
                    if (byBufR[3] == ACK)   // 書込み成功
                    {
                        isResult = true;
                    }
                    else    // 書込み失敗
                    {
                        ;
                    }
                }
                else    // 上記で受け取れないか、タイミングによりSTXが受信できていなければ結果=失敗
                {
                    ;
                }
            }
            catch (TimeoutException)
            {
                isResult = false;
            }
            return isResult; // 印字機IDの設定成否の結果
        }
        #endregion

        #region "STXを受信するまで受信データを無視する - GetSerialSTXPacket()"
        /// <summary>
        /// Reads one byte at a time. It skips bytes until an STX arrives, takes a two-byte
        /// little-endian length, then copies that many payload bytes. It returns true once the
        /// payload is complete, and false when the port is closed, the buffer limit nBytes is
        /// reached first, nTime ms pass with no new byte, or a read throws.
        /// </summary>
        private bool GetSerialSTXPacket(ref byte[] byBufR, int nBytes, int nTime)
        {
            byte[] byStatus = new byte[4];
            // Masking with Int32.MaxValue clears the sign bit, so the tick values used for the
            // elapsed-time test are never negative.
            int nStartTime = Environment.TickCount & Int32.MaxValue;
            int nEndTime = Environment.TickCount & Int32.MaxValue;

            // nReceiveBytes is the length from the header, nBytesGot counts payload bytes and
            // nPutBytes is the next write index in byBufR. Before the loop, byBufR is filled with
            // 0xFF up to nBytes, so a short packet leaves 0xFF in the unused slots.
            int nReceiveBytes = 0;
            int nStep = 0;
            int nBytesGot = 0;
            int nPutBytes = 0;

            // バッファ初期化
            for (int i = 0; i < nBytes; i++)
                byBufR[i] = 0xff;

            if (m_SerialPortId.IsOpen == false)
                return false;

            while (nEndTime - nStartTime < nTime)
            {
                // シリアル受信チェック
                try
                {
                    if (m_SerialPortId.BytesToRead != 0)
                    {
                        m_SerialPortId.Read(byStatus, 0, 1);

                        switch (nStep)
                        {
                            // STXを待つ状態
                            case 0:
                                if (byStatus[0] == STX)
                                {
                                    byBufR[nPutBytes++] = byStatus[0];
                                    nStep = 1;
                                }
                                break;

                            // パケットサイズ下位を受信
                            case 1:
                                nReceiveBytes = byStatus[0];
                                byBufR[nPutBytes++] = byStatus[0];
                                nStep = 2;
                                break;

                            // パケットサイズ上位を受信
                            case 2:
                                nReceiveBytes += byStatus[0] << 8;
                                byBufR[nPutBytes++] = byStatus[0];
                                nStep = 3;
                                break;

                            // 指定バイト数受信まで
                            case 3:
                                byBufR[nPutBytes++] = byStatus[0];
                                nBytesGot++;
                                // With nBytes 11 and a length field of 8, the header fills slots
                                // 0-2 and the 8th payload byte lands in slot 10. The return here
                                // then fires before the overflow test below can reject it.
                                if (nBytesGot >= nReceiveBytes)
                                    return true;
                                break;
                        }

                        // A length field larger than nBytes minus 3 fills the buffer first and
                        // ends as a failure.
                        if (nPutBytes >= nBytes)
                            return false;

                        // Both times are reset after every byte, so nTime bounds the gap between
                        // bytes and not the whole packet. With nTime 200, bytes arriving every 100
                        // ms never time out.
                        nEndTime = Environment.TickCount & Int32.MaxValue;
                        nStartTime = nEndTime;
                    }
                    else
                    {
                        Thread.Sleep(5);
                        nEndTime = Environment.TickCount & Int32.MaxValue;
                    }
                }
                catch (InvalidOperationException)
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
        #endregion

        // 印字機ID印刷文字データ登録ボタンが押下された処理
        // Obsanix-Eb用
        private void ObsanixIdRegistEb(Object sender, EventArgs e)
        {
            // Flash path for "Eb" firmware. The ID is cut to six bytes and padded with 0xFF to the
            // eight bytes a flash bank holds. It is then written to bank 4 with SetFlashData.
            string ObsanixId = textObsanixId.Text;
            int nSrcLength = ObsanixId.Length;

            if (ObsanixId == "" || nSrcLength == 0) return;
            if (nSrcLength > 6) nSrcLength = 6;

            byte[] byBufW = new byte[16];   // 書き込み用
            int nPutByte = 0, i;

            for (i = 0; i < nSrcLength; i++)
            {
                char cPutData = ObsanixId[i];
                byBufW[nPutByte++] = (byte)cPutData;
            }
            // Padding runs to 8 here, while the STX path pads only to 6, because SetFlashData
            // always sends eight data bytes.
            for (i = nSrcLength; i < 8; i++)
            {
                byBufW[nPutByte++] = 0xff;
            }

            // FCコード相当をObsanix-Eb向けに調整
            // 「着信印字機ID設定」を実行
            if (SetFlashData(4, byBufW) == false)
            {
                // 「着信印字機IDの送信に失敗しました」
                MessageBox.Show(Properties.Resources.ids_FailTransmit, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // ダミーとして、FFを書き込んでおく。
            nPutByte = 0;
            for (i = 0; i < 8; i++)
            {
                byBufW[nPutByte++] = 0xff;
            }
            // Bank 7 is overwritten with eight 0xFF bytes. Its result is not tested, so the
            // completion message below follows any bank-4 success.
            SetFlashData(7, byBufW);

            // 「印字機IDの送信が完了しました」
            MessageBox.Show(Properties.Resources.ids_CompleteSend, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            // The port and MAC combo boxes are disabled while connected and share one index, so
            // this is the MAC beside the opened port.
            string strMacAddress = cmbSetMacAddress1.SelectedItem.ToString();

            // AddRegist is given the full text as typed, not the six bytes sent. SaveData runs
            // only when AddRegist returns true.
            if (m_ObsanixBTList.AddRegist(strMacAddress, ObsanixId))
            {
                m_ObsanixBTList.SaveData();
            }

        }

        // 印字機ID印字文字データ登録ボタンが押下された処理
        private void btnRegist_Click(System.Object sender, System.EventArgs e)
        {
            string ObsanixId = textObsanixId.Text;
            int nSrcLength = ObsanixId.Length;

            if (ObsanixId == "" || nSrcLength == 0) return;

            // Empty text has already returned, so neither path ever sends a blank ID.
            if (m_bObsanixEb == true)
            {
                ObsanixIdRegistEb(sender, e);
                return;
            }

            if (WriteObsanixId(ObsanixId))
            {
                // 「印字機IDの送信が完了しました」
                MessageBox.Show(Properties.Resources.ids_CompleteSend, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                string strMacAddress = cmbSetMacAddress1.SelectedItem.ToString();

                if (m_ObsanixBTList.AddRegist(strMacAddress, ObsanixId))
                {
                    m_ObsanixBTList.SaveData();
                }
            }
            else
            {
                // 「着信印字機IDの送信に失敗しました」
                MessageBox.Show(Properties.Resources.ids_FailTransmit, Properties.Resources.ids_AplTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        // 印字機ID印刷文字データ登録取り消しボタンが押下された処理
        private void btnListClose_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void ObsanixIdSettingForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
        }

        private void ObsanixIdSettingForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Reuses the Close button handler, so a still-open port is closed whenever the form
            // closes.
            btnClose_Click(sender, e);
        }

        private void ObsanixIdSettingForm_Load(Object sender, EventArgs e)
        {
            // Only the port selection and Open are usable at first. The ID group, Close and
            // Version are enabled by btnOpen_Click once a version reply arrives.
            textObsanixId.Text = "";
            btnOpen.Enabled = true;
            btnClose.Enabled = false;
            btnVersion.Enabled = false;
            groupBox1.Enabled = false;
            cmbSetSerialPort1.Enabled = true;
            cmbSetMacAddress1.Enabled = true;

            // Det SerialPort選択ディロップダウンリストに検索した
            // 全シリアルポート群を登録する

            cmbSetSerialPort1.Items.Clear();
            cmbSetMacAddress1.Items.Clear();

            // Enumerates all Plug and Play devices through WMI. Only those whose Name holds a COM
            // port and the word "Bluetooth" are listed, each beside a MAC read from its DeviceID.
            using (ManagementClass mc = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                // Takes the first "COM" followed by one to three digits, the first not zero. A
                // Name such as "Serial link (COM12)" yields "COM12".
                Regex portregex = new Regex("(COM[1-9][0-9]?[0-9]?)");
                Regex bluetoothregex = new Regex("Bluetooth");

                foreach (ManagementObject mo in moc)
                {
                    using (mo)
                    {
                        object objName = mo.GetPropertyValue("Name");
                        if (objName == null) continue;  // SerialPort情報無し
                        string strName = objName.ToString();
                        if (portregex.IsMatch(strName) == false)  // COM??取得失敗
                            continue;

                        string strPort = portregex.Match(strName).ToString();
                        if (bluetoothregex.IsMatch(strName))
                        {
                            object objDeviceId = mo.GetPropertyValue("DeviceID");
                            string strDeviceId;

                            // "****" stays when DeviceID is missing or has neither known prefix,
                            // and such rows are still listed.
                            string strMacAddress = "****";
                            if (objDeviceId != null)
                            {
                                strDeviceId = objDeviceId.ToString();
                                if (strDeviceId.StartsWith("BTMUSB") == true)
                                    strMacAddress = GetMacAddressBTMUSB(strDeviceId);
                                else if (strDeviceId.StartsWith("BTHENUM") == true)
                                    strMacAddress = GetMacAddressBTHENUM(strDeviceId);
                            }

                            // Rows whose MAC is all zeros are dropped. Both combo boxes gain an
                            // item together, so index i names the same device in each, which the
                            // SelectedIndexChanged handlers rely on.
                            if (strMacAddress.StartsWith("00 00 00 00 00 00") == false)
                            {
                                cmbSetSerialPort1.Items.Add(strPort);
                                cmbSetMacAddress1.Items.Add(strMacAddress);
                            }
                        }
                    }
                }
            }
        }

        private void ObsanixIdSettingForm_Shown(Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the selected port, then uses GetObsanixVersion as the connection test and closes
        /// the port if it fails. On success it enables the ID controls and shows the current ID,
        /// read by whichever command set the version selects.
        /// </summary>
        private void btnOpen_Click(Object sender, System.EventArgs e)
        {
            string ComPortName = "";
            string strObsanixId = "";
            string strVersion = "";

            try
            {
                // With nothing selected, SelectedItem is null and ToString throws, and the catch
                // turns this into the same message as an empty name.
                ComPortName = cmbSetSerialPort1.SelectedItem.ToString();
            }
            catch (NullReferenceException)
            {
                // 「COMポートが選択されていません」と表示する
                MessageBox.Show(Properties.Resources.ids_NoneSelectComPort,
                    Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(ComPortName))
            {
                // 「COMポートが選択されていません」と表示する
                MessageBox.Show(Properties.Resources.ids_NoneSelectComPort,
                    Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_SerialPortId.PortName = ComPortName;
            try
            {
                m_SerialPortId.Open();
            }
            catch (Exception ex)
            {
                // 「COMポートが設定できません」と表示する
                MessageBox.Show(Properties.Resources.ids_FailComPortOpen
                    + "(" + ex.ToString() + ")",
                    Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_SerialPortId.IsOpen == true)
            {
                // 接続確認#1
                if (GetObsanixVersion(ref strVersion) == false)
                {
                    MessageBox.Show(Properties.Resources.ids_NoneResponsObsanix,
                        Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_SerialPortId.Close();
                    return;
                }


                // A successful version reply always gives exactly ten characters, so indexing 0
                // and 1 cannot go out of range.
                m_bObsanixEb = strVersion[0] == 'E' && strVersion[1] == 'b';

                btnOpen.Enabled = false;
                btnClose.Enabled = true;
                btnVersion.Enabled = true;
                groupBox1.Enabled = true;
                cmbSetSerialPort1.Enabled = false;
                cmbSetMacAddress1.Enabled = false;


                if (m_bObsanixEb == true)
                {
                    // GetFlashData copies eight bytes, so the buffer needs at least eight; the
                    // ninth is unused.
                    byte[] datas = new byte[9];
                    // Obsanix-Ebの場合は、追加したFlash M命令で読み出す
                    // Obsanix-Eb 用の印字機ID文字部参照
                    if (GetFlashData(4, ref datas) == true)
                    {
                        // At most six characters are kept, and the first byte that is not a
                        // letter, digit or hyphen ends the ID. For example, '1','2','A',0x00 gives
                        // "12A".
                        for (int i = 0; i < 6; i++)
                        {
                            char cInput = (char)datas[i];
                            if (!char.IsLetterOrDigit(cInput) && cInput != '-')
                            {
                                break;
                            }
                            strObsanixId += cInput.ToString();
                        }

                        textObsanixId.Text = strObsanixId;  // 印字機ID文字部印刷文字領域の参照データを格納する
                    }
                }
                else
                {
                    // Obsanix-Eb以外の場合
                    // 印字機IDの内容を画面表示
                    if (ReadFromObsanixId(ref strObsanixId))
                    {
                        textObsanixId.Text = strObsanixId;
                    }
                }
            }
        }

        /// <summary>
        /// Controls are switched back only if IsOpen reads false after Close.
        /// </summary>
        private void btnClose_Click(Object sender, System.EventArgs e)
        {
            if (m_SerialPortId.IsOpen == true)
            {
                m_SerialPortId.Close();
                if ((m_SerialPortId.IsOpen) == false)
                {
                    btnOpen.Enabled = true;
                    btnClose.Enabled = false;
                    btnVersion.Enabled = false;
                    groupBox1.Enabled = false;
                    cmbSetSerialPort1.Enabled = true;
                    cmbSetMacAddress1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sends ESC 'V', nine zero bytes and CR (12 bytes). It accepts only a 12-byte ESC 'v'
        /// reply ending in CR, and returns its ten middle bytes as characters.
        /// </summary>
        private bool GetObsanixVersion(ref string strVersion)
        {
            byte[] byBufW = new byte[32];
            byte[] byBufR = new byte[32];
            int nPutByte, i;
            bool isResult = true;

            strVersion = "";

            nPutByte = 0;
            byBufW[nPutByte++] = ESC;
            byBufW[nPutByte++] = (byte)'V';
            nPutByte = 2;
            for (; nPutByte < 11; nPutByte++)
            {
                byBufW[nPutByte] = 0;
            }
            byBufW[nPutByte++] = CR;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();

                // ファームウエアバージョンの読み出しコード送信
                m_SerialPortId.Write(byBufW, 0, nPutByte);

                // コード受信
                WaitSerialReceive(12, 200);        // 受信：計12バイトを0.2秒待つ
                // Read may return fewer than 12 bytes. Then byBufR[11] stays 0, the CR test fails
                // and the result is false. If nothing arrives at all, Read waits ReadTimeout and
                // the TimeoutException is caught.
                m_SerialPortId.Read(byBufR, 0, 12);

                // 受信できた応答コードのチェック
                if (byBufR[0] == ESC && byBufR[1] == (byte)'v' && byBufR[11] == CR)
                {
                    // 印字機の返答バージョン文字列を strVersion へ抽出
                    for (i = 2; i < 12; i++)
                        strVersion += ((char)byBufR[i]);

                    isResult = true;
                }
                else
                {
                    isResult = false;
                }
            }
            catch (TimeoutException)
            {
                isResult = false;
            }
            return isResult; // ファームウエアバージョンの読み出し成否の結果
        }

        private void btnVersion_Click(Object sender, System.EventArgs e)
        {
            String strVersion = "";

            if (GetObsanixVersion(ref strVersion) == false)
            {
                MessageBox.Show(Properties.Resources.ids_FailToGetVersionInfo,
                    Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Properties.Resources.ids_FirmwareVersion + "=" + strVersion,
                Properties.Resources.ids_AplTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // キー入力時のチェック
        // ID==000000-FFFFFF ・・・ 半角文字「0-9,A,b,C,c,d,E,F,-(ハイフン)」のみ可能
        private void textObsanixId_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, so editing keys keep working.
            if (char.IsControl(e.KeyChar))      // 2011/6 バックスペース対応
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
                return;
            }
            // Besides digits, only these eight characters are accepted; lower-case 'a', 'e', 'f'
            // and upper-case 'B', 'D' are rejected.
            if (e.KeyChar == 'A' || e.KeyChar == 'b' || e.KeyChar == 'C' || e.KeyChar == 'c' ||
                e.KeyChar == 'd' || e.KeyChar == 'E' || e.KeyChar == 'F' || e.KeyChar == '-')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        #region "送受信関数(印字機ID部処理専用関数)"

        // 印字機の応答を確認する
        private bool CheckResponse()
        {
            // Sends ESC ENQ, nine zero bytes and CR, then counts the printer as present if the
            // single byte read back is ACK.
            byte[] byBufW = new byte[16];/* comport送信バッファ */
            byte[] byBufR = new byte[4];/* comport受信バッファ */
            bool isResult = false;

            int nPutByte = 0;
            byBufW[nPutByte++] = ESC;
            byBufW[nPutByte++] = ENQ;
            nPutByte = 2;
            for (; nPutByte < 11; nPutByte++)
            {
                byBufW[nPutByte] = 0;
            }
            byBufW[11] = CR;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();
                m_SerialPortId.Write(byBufW, 0, 12);

                WaitSerialReceive(1, 500);        // 受信：計1バイトを0.5秒待つ
                m_SerialPortId.Read(byBufR, 0, 1);

                if (byBufR[0] == ACK)
                {
                    isResult = true;
                }
            }
            catch (TimeoutException)
            {
                isResult = false;
            }
            return isResult;
        }

        // Flash を読み込む
        // Bank Id n bank 目を読み込む
        private bool GetFlashData(int nBank, ref byte[] byFlashBuff)
        {
            // Sends ESC 'R', the bank number, eight zero bytes and CR. The reply must echo ESC
            // 'r', the same bank and CR in 12 bytes, and its eight data bytes go to
            // byFlashBuff[0..7].
            byte[] byBufW = new byte[17];
            byte[] byBufR = new byte[32];
            int nPutByte, nGetByte, i;
            bool isResult = false;

            nPutByte = 0; nGetByte = 0;
            byBufW[nPutByte++] = ESC;
            byBufW[nPutByte++] = (byte)'R';
            byBufW[nPutByte++] = (byte)nBank;
            nPutByte = 3;
            for (; nPutByte < 11; nPutByte++)
            {
                byBufW[nPutByte] = 0;
            }
            byBufW[11] = CR;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();
                m_SerialPortId.Write(byBufW, 0, 12);

                WaitSerialReceive(12, 500);         // 受信：計12バイトを0.5秒待つ
                m_SerialPortId.Read(byBufR, 0, 12);

                if (byBufR[0] == ESC && byBufR[1] == (byte)'r' && byBufR[2] == (byte)nBank && byBufR[11] == CR)
                {
                    for (i = 3; i < 11; i++)
                    {
                        byFlashBuff[nGetByte++] = byBufR[i];
                    }
                    isResult = true;
                }
            }
            catch (TimeoutException)
            {
                isResult = false;
            }

            return isResult;
        }
        // フラッシュへ書き込む
        private bool SetFlashData(int nBank, byte[] byFlashBuff)
        {
            // Sends ESC 'W', the bank number, eight bytes taken from byFlashBuff and CR, which is
            // exactly the 12 bytes written. A single ACK byte back means success.
            byte[] byBufW = new byte[32];
            byte[] byBufR = new byte[8];
            int nPutByte, nSetByte, i;
            bool isResult = false;

            nPutByte = 0; nSetByte = 0;
            byBufW[nPutByte++] = ESC;
            byBufW[nPutByte++] = (byte)'W';
            byBufW[nPutByte++] = (byte)nBank;
            for (i = 0; i < 8; i++)
            {
                byBufW[nPutByte++] = byFlashBuff[nSetByte++];
            }
            byBufW[nPutByte++] = CR;

            try
            {
                m_SerialPortId.DiscardOutBuffer();
                m_SerialPortId.DiscardInBuffer();
                m_SerialPortId.Write(byBufW, 0, 12);

                WaitSerialReceive(1, 500);
                m_SerialPortId.Read(byBufR, 0, 1);    // ACK コードを受け取る

                if (byBufR[0] == ACK)
                    isResult = true;
            }
            catch (TimeoutException)
            {
                isResult = false;
            }

            return isResult;
        }

        // 指定のバイト数受信の為イベントループする
        private bool WaitSerialReceive(int nBytes, int nTime)
        {
            // Polls BytesToRead every 5 ms until nBytes are buffered, returning true, or until
            // nTime ms pass with no new byte, returning false. The timer restarts whenever the
            // count grows. Callers here do not test the result; their following Read or packet
            // check decides success.
            int nStartTime = Environment.TickCount & Int32.MaxValue;
            int nEndTime = Environment.TickCount & Int32.MaxValue;
            int nRecvBytes = 0, nOldRecvBytes = 0;

            while (nEndTime - nStartTime < nTime)
            {
                nRecvBytes = m_SerialPortId.BytesToRead;

                if (nRecvBytes >= nBytes)
                {
                    return true;
                }


                Thread.Sleep(5);
                nEndTime = Environment.TickCount & Int32.MaxValue;
                if (nRecvBytes != nOldRecvBytes)
                {
                    nOldRecvBytes = nRecvBytes;
                    nStartTime = nEndTime;
                }
            }
            return false;
        }

        #endregion

        #region "MACアドレス取得処理"

        //
        // 引数：例えば "BTMUSB\\PRODUCT_A5125_VID_0A12&PID_2110_REV_24150&SS_00124B3B7C0F&LS_2\\12345AB"
        //                            ここの12バイト部分がMACアドレスであることを利用
        //
        //
        private string GetMacAddressBTMUSB(string strSource)
        {
            // Reads the binary BDAddress value under the device's Enum\...\Device Parameters key
            // in HKLM. Its first six bytes are turned into a space-separated hex string in reverse
            // byte order.
            string strTarget;
            string strKeyName;
            RegistryKey RegObj;
            string strMacWork;

            strMacWork = "****";

            strKeyName = "SYSTEM\\CurrentControlSet\\Enum\\";
            strKeyName += strSource;
            strKeyName += "\\Device Parameters";
            RegObj = Registry.LocalMachine.OpenSubKey(strKeyName);

            byte[] bs = (byte[])RegObj.GetValue("BDAddress");

            // BitConverter.ToString uses three characters per byte ("01-02-..."). Length 16 or
            // more therefore means at least six bytes, and indexes 15, 12, 9, 6, 3 and 0 are bytes
            // 5 down to 0.
            strTarget = BitConverter.ToString(bs);
            RegObj.Close();

            if (strTarget.Length >= 16)
            {
                int nStart = 15;
                strMacWork = "";
                // For BDAddress {01,02,03,04,05,06} this gives "06 05 04 03 02 01 ". The trailing
                // space is why Load tests for an all-zero MAC with StartsWith.
                for (int i = 0; i < 6; i++)
                {
                    strMacWork += strTarget.Substring(nStart, 2);
                    strMacWork += " ";
                    nStart -= 3;
                }
            }


            return strMacWork;
        }

        // 例えば、strSource == "BTHENUM\\{00001101-0000-1000-8000-00805F9B34FB}_VID&0001000A_PID&7530\\8&777644E&1&0000000102"
        // MacAddress = strSourc より求めた値
        private string GetMacAddressBTHENUM(string strSource)
        {
            // The loop leaves nIndex at the last '&' in the string; 9999 only lets the loop start.
            // If there is no '&', nIndex stays 0, and the substring below then starts at index 1.
            int nIndex = 0, nPosition = 9999;
            int nLength = strSource.Length;

            while (nPosition >= 0)
            {
                nPosition = strSource.IndexOf('&', nIndex + 1);
                if (nPosition >= 0)
                    nIndex = nPosition;
            }

            string strMacWork;
            string strMacWork2;
            int nStart;

            // At least 12 characters must follow the last '&'. A suffix "&001122334455" gives "00
            // 11 22 33 44 55 ", while a shorter tail gives "****".
            if (nIndex + 12 < nLength)
            {
                strMacWork = strSource.Substring(nIndex + 1, 12);
                strMacWork2 = "";
                nStart = 0;
                for (int i = 0; i < 6; i++)
                {
                    strMacWork2 += strMacWork.Substring(nStart, 2);
                    strMacWork2 += " ";
                    nStart += 2;
                }
            }
            else
            {
                strMacWork2 = "****";
            }

            return strMacWork2;
        }
        #endregion

        private void cmbSetSerialPort1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Mirrors the selection onto the MAC list, relying on both lists having been filled in
            // parallel by Load.
            int nIdx = cmbSetSerialPort1.SelectedIndex;
            cmbSetMacAddress1.SelectedIndex = nIdx;

            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Mirrors the selection back onto the port list, so picking a MAC also picks its port.
            int nIdx = cmbSetMacAddress1.SelectedIndex;
            cmbSetSerialPort1.SelectedIndex = nIdx;

            Invalidate();
            Application.DoEvents();
        }

        #endregion

        #region "Windows フォーム デザイナで生成されたコード"
        /// <summary>
        /// The tooltip and the serial port are created with the components container, so disposing
        /// it also disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.TextBox textObsanixId;
        private System.Windows.Forms.Button btnIdClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.ComboBox cmbSetMacAddress1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSetSerialPort1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTipObsanixId;
        /// <summary>
        /// The port every protocol helper uses. InitializeComponent sets ReadTimeout to 3000 ms, so
        /// a Read with no data waits up to three seconds before the TimeoutException the helpers
        /// catch.
        /// </summary>
        private System.IO.Ports.SerialPort m_SerialPortId;
        private Label labelIDHelp;
        private Label label4;
        private Label label1;
        /// <summary>
        /// Control texts and layout come from the form's resources through ApplyResources. This
        /// method also wires every click, key, selection and form lifetime handler the logic above
        /// depends on.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObsanixNoSettingForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelIDHelp = new System.Windows.Forms.Label();
            this.btnRegist = new System.Windows.Forms.Button();
            this.textObsanixId = new System.Windows.Forms.TextBox();
            this.btnIdClose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.cmbSetMacAddress1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSetSerialPort1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTipObsanixId = new System.Windows.Forms.ToolTip(this.components);
            this.m_SerialPortId = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelIDHelp);
            this.groupBox1.Controls.Add(this.btnRegist);
            this.groupBox1.Controls.Add(this.textObsanixId);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTipObsanixId.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            //
            // labelIDHelp
            //
            resources.ApplyResources(this.labelIDHelp, "labelIDHelp");
            this.labelIDHelp.Name = "labelIDHelp";
            this.toolTipObsanixId.SetToolTip(this.labelIDHelp, resources.GetString("labelIDHelp.ToolTip"));
            //
            // btnRegist
            //
            resources.ApplyResources(this.btnRegist, "btnRegist");
            this.btnRegist.Name = "btnRegist";
            this.toolTipObsanixId.SetToolTip(this.btnRegist, resources.GetString("btnRegist.ToolTip"));
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            //
            // textObsanixId
            //
            resources.ApplyResources(this.textObsanixId, "textObsanixId");
            this.textObsanixId.Name = "textObsanixId";
            this.toolTipObsanixId.SetToolTip(this.textObsanixId, resources.GetString("textObsanixId.ToolTip"));
            this.textObsanixId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textObsanixId_KeyPress);
            //
            // btnIdClose
            //
            resources.ApplyResources(this.btnIdClose, "btnIdClose");
            this.btnIdClose.Name = "btnIdClose";
            this.toolTipObsanixId.SetToolTip(this.btnIdClose, resources.GetString("btnIdClose.ToolTip"));
            this.btnIdClose.UseVisualStyleBackColor = true;
            this.btnIdClose.Click += new System.EventHandler(this.btnListClose_Click);
            //
            // groupBox2
            //
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnVersion);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnOpen);
            this.groupBox2.Controls.Add(this.cmbSetMacAddress1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbSetSerialPort1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTipObsanixId.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTipObsanixId.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTipObsanixId.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            //
            // btnVersion
            //
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.Name = "btnVersion";
            this.toolTipObsanixId.SetToolTip(this.btnVersion, resources.GetString("btnVersion.ToolTip"));
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            //
            // btnClose
            //
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.toolTipObsanixId.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnOpen
            //
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.toolTipObsanixId.SetToolTip(this.btnOpen, resources.GetString("btnOpen.ToolTip"));
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            //
            // cmbSetMacAddress1
            //
            resources.ApplyResources(this.cmbSetMacAddress1, "cmbSetMacAddress1");
            this.cmbSetMacAddress1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress1.FormattingEnabled = true;
            this.cmbSetMacAddress1.Name = "cmbSetMacAddress1";
            this.toolTipObsanixId.SetToolTip(this.cmbSetMacAddress1, resources.GetString("cmbSetMacAddress1.ToolTip"));
            this.cmbSetMacAddress1.SelectedIndexChanged += new System.EventHandler(this.cmbSetMacAddress1_SelectedIndexChanged);
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTipObsanixId.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            //
            // cmbSetSerialPort1
            //
            resources.ApplyResources(this.cmbSetSerialPort1, "cmbSetSerialPort1");
            this.cmbSetSerialPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort1.FormattingEnabled = true;
            this.cmbSetSerialPort1.Name = "cmbSetSerialPort1";
            this.toolTipObsanixId.SetToolTip(this.cmbSetSerialPort1, resources.GetString("cmbSetSerialPort1.ToolTip"));
            this.cmbSetSerialPort1.SelectedIndexChanged += new System.EventHandler(this.cmbSetSerialPort1_SelectedIndexChanged);
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTipObsanixId.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            //
            // toolTipObsanixId
            //
            this.toolTipObsanixId.IsBalloon = true;
            this.toolTipObsanixId.ToolTipTitle = "Obsanix ProNavi";
            //
            // m_SerialPortId
            //
            this.m_SerialPortId.ReadTimeout = 3000;
            this.m_SerialPortId.WriteTimeout = 1000;
            //
            // ObsanixNoSettingForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnIdClose);
            this.Controls.Add(this.groupBox1);
            this.Name = "ObsanixNoSettingForm";
            this.toolTipObsanixId.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObsanixIdSettingForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ObsanixIdSettingForm_FormClosed);
            this.Load += new System.EventHandler(this.ObsanixIdSettingForm_Load);
            this.Shown += new System.EventHandler(this.ObsanixIdSettingForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
