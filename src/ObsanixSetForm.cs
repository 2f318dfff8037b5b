/*
 * Lets the user bind up to eight slots to Bluetooth serial ports, and writes each slot's chosen
 * port, address and ID to a file. On load and on every rescan, WMI's Win32_PnPEntity list is
 * filtered down to Bluetooth devices whose name holds a COM port. Each device's address is read
 * either from the registry or from its DeviceID text, and its ID comes from a lookup in
 * m_ObsanixBTList or is built from the address. Every accepted device is appended at the same
 * position to all 24 combo boxes, and the selection handlers keep each slot's three boxes on one
 * index, so a selected slot names one device. Saving rejects two slots on the same port, then
 * overwrites the caller's array in place and serializes it to m_strObsanixFile.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace SolviDex
{
    /// <summary>
    /// Form with eight identical slot groups, each holding a port box, an address box and an ID
    /// box, plus rescan, clear, save and exit buttons. Both shared references must be set before
    /// the form is shown, because Load starts a scan at once.
    /// </summary>
    public class ObsanixSetForm : Form
    {
        /// <summary>
        /// Shared with the caller through SetObsanixInfo. Element i holds slot i+1.
        /// </summary>
        private OBSANIX_INFO[] m_ObsanixInfo;
        /// <summary>
        /// File path given by SetObsanixInfo. btnSave_Click passes it to SaveObsanixInfo, which
        /// replaces the file on every successful save.
        /// </summary>
        private string m_strObsanixFile;
        /// <summary>
        /// Registration list searched by address during each scan. A hit supplies the ID shown for
        /// that device instead of one built from the address.
        /// </summary>
        private REGIST_LIST_2 m_ObsanixBTList;
        private IContainer components;
        private GroupBox groupBox8;
        private ComboBox cmbSetMacAddress8;
        private ComboBox cmbSetSerialPort8;
        private Label label23;
        private Label label24;
        private GroupBox groupBox7;
        private ComboBox cmbSetMacAddress7;
        private ComboBox cmbSetSerialPort7;
        private Label label20;
        private Label label21;
        private GroupBox groupBox6;
        private ComboBox cmbSetMacAddress6;
        private ComboBox cmbSetSerialPort6;
        private Label label17;
        private Label label18;
        private GroupBox groupBox5;
        private ComboBox cmbSetMacAddress5;
        private ComboBox cmbSetSerialPort5;
        private Label label14;
        private Label label15;
        private GroupBox groupBox4;
        private ComboBox cmbSetMacAddress4;
        private ComboBox cmbSetSerialPort4;
        private Label label11;
        private Label label12;
        private GroupBox groupBox3;
        private ComboBox cmbSetMacAddress3;
        private ComboBox cmbSetSerialPort3;
        private Label label8;
        private Label label9;
        private GroupBox groupBox2;
        private ComboBox cmbSetMacAddress2;
        private ComboBox cmbSetSerialPort2;
        private Label label5;
        private Label label6;
        private GroupBox groupBox1;
        private ComboBox cmbSetMacAddress1;
        private ComboBox cmbSetSerialPort1;
        private Label label3;
        private Label label2;
        private Button btnReSearchPort;
        private Button btnExit;
        private Button btnClear;
        private Button btnSave;
        private ComboBox cmbSetObsanixId8;
        private Label label22;
        private ComboBox cmbSetObsanixId7;
        private Label label19;
        private ComboBox cmbSetObsanixId6;
        private Label label16;
        private ComboBox cmbSetObsanixId5;
        private Label label13;
        private ComboBox cmbSetObsanixId4;
        private Label label10;
        private ComboBox cmbSetObsanixId3;
        private Label label7;
        private ComboBox cmbSetObsanixId2;
        private Label label4;
        private ComboBox cmbSetObsanixId1;
        private Label label1;
        /// <summary>
        /// Stores the caller's list reference for the scans. It must run before the form loads,
        /// because Load scans at once and every Bluetooth port found calls Search on this field.
        /// </summary>
        public void SetObsanixBTList(ref REGIST_LIST_2 ObsanixBTList)
        {
            m_ObsanixBTList = ObsanixBTList;
        }
        /// <summary>
        /// Keeps the caller's array and the save path. SetCurrentSelection reads the array at the
        /// end of every scan, including the one in Load, and btnSave_Click writes it, so this must
        /// be called before the form is shown.
        /// </summary>
        public void SetObsanixInfo(ref OBSANIX_INFO[] ObsanixInfo, string strObsanixFile)
        {
            m_ObsanixInfo = ObsanixInfo;
            m_strObsanixFile = strObsanixFile;
        }
        public ObsanixSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Running a scan here fills every box and restores the saved slots before the form first
        /// appears. A later rescan repeats the same steps.
        /// </summary>
        private void ObsanixSetForm_Load(object sender, EventArgs e)
        {
            btnReSearchPort_Click(sender, e);
        }

        private void ObsanixSetForm_Shown(object sender, EventArgs e)
        {

        }

        private void ObsanixSetForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void ObsanixSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void ObsanixSetForm_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 以下イベント
        /// </summary>

        private void cmbSetSerialPort1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies this box's index to the slot's address and ID boxes. Each assignment raises
            // that box's own handler, which writes the same index back. The chain stops once all
            // three hold one index, since setting an unchanged SelectedIndex raises no event. An
            // index of -1 clears all three.
            int iSelectedIndex = cmbSetSerialPort1.SelectedIndex;
            cmbSetMacAddress1.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId1.SelectedIndex = iSelectedIndex;
            // Invalidate asks for a repaint of the form and DoEvents handles pending window
            // messages right away, so the new selection shows before the handler returns. This
            // also lets other queued events run inside this handler.
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress1.SelectedIndex;
            cmbSetSerialPort1.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId1.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing by ID works the same way. Because IDs sit at the same index as their port
            // and address, two devices that share an ID are still told apart by index.
            int iSelectedIndex = cmbSetObsanixId1.SelectedIndex;
            cmbSetSerialPort1.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress1.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// Slots 2 to 8 repeat slot 1's three-way sync with their own boxes. It relies on the
        /// parallel lists built by btnReSearchPort_Click, where one index means one device in all
        /// three boxes.
        /// </summary>
        private void cmbSetSerialPort2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort2.SelectedIndex;
            cmbSetMacAddress2.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId2.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress2.SelectedIndex;
            cmbSetSerialPort2.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId2.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId2.SelectedIndex;
            cmbSetSerialPort2.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress2.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort3.SelectedIndex;
            cmbSetMacAddress3.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId3.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress3.SelectedIndex;
            cmbSetSerialPort3.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId3.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId3.SelectedIndex;
            cmbSetSerialPort3.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress3.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort4.SelectedIndex;
            cmbSetMacAddress4.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId4.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress4.SelectedIndex;
            cmbSetSerialPort4.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId4.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId4.SelectedIndex;
            cmbSetSerialPort4.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress4.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort5_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort5.SelectedIndex;
            cmbSetMacAddress5.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId5.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress5_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress5.SelectedIndex;
            cmbSetSerialPort5.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId5.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId5_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId5.SelectedIndex;
            cmbSetSerialPort5.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress5.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort6_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort6.SelectedIndex;
            cmbSetMacAddress6.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId6.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress6_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress6.SelectedIndex;
            cmbSetSerialPort6.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId6.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId6_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId6.SelectedIndex;
            cmbSetSerialPort6.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress6.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort7_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort7.SelectedIndex;
            cmbSetMacAddress7.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId7.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress7_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress7.SelectedIndex;
            cmbSetSerialPort7.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId7.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId7_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId7.SelectedIndex;
            cmbSetSerialPort7.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress7.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetSerialPort8_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetSerialPort8.SelectedIndex;
            cmbSetMacAddress8.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId8.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetMacAddress8_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetMacAddress8.SelectedIndex;
            cmbSetSerialPort8.SelectedIndex = iSelectedIndex;
            cmbSetObsanixId8.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void cmbSetObsanixId8_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = cmbSetObsanixId8.SelectedIndex;
            cmbSetSerialPort8.SelectedIndex = iSelectedIndex;
            cmbSetMacAddress8.SelectedIndex = iSelectedIndex;
            Invalidate();
            Application.DoEvents();
        }

        private void btnReSearchPort_Click(object sender, EventArgs e)
        {
            // The button is disabled while the scan runs and enabled again once the scan finishes.
            btnReSearchPort.Enabled = false;
            // Every list is cleared first so that the 24 lists start empty and are refilled in
            // step. Any current selection is lost here and restored afterwards by
            // SetCurrentSelection.
            cmbSetSerialPort1.Items.Clear();
            cmbSetSerialPort2.Items.Clear();
            cmbSetSerialPort3.Items.Clear();
            cmbSetSerialPort4.Items.Clear();
            cmbSetSerialPort5.Items.Clear();
            cmbSetSerialPort6.Items.Clear();
            cmbSetSerialPort7.Items.Clear();
            cmbSetSerialPort8.Items.Clear();
            cmbSetMacAddress1.Items.Clear();
            cmbSetMacAddress2.Items.Clear();
            cmbSetMacAddress3.Items.Clear();
            cmbSetMacAddress4.Items.Clear();
            cmbSetMacAddress5.Items.Clear();
            cmbSetMacAddress6.Items.Clear();
            cmbSetMacAddress7.Items.Clear();
            cmbSetMacAddress8.Items.Clear();
            cmbSetObsanixId1.Items.Clear();
            cmbSetObsanixId2.Items.Clear();
            cmbSetObsanixId3.Items.Clear();
            cmbSetObsanixId4.Items.Clear();
            cmbSetObsanixId5.Items.Clear();
            cmbSetObsanixId6.Items.Clear();
            cmbSetObsanixId7.Items.Clear();
            cmbSetObsanixId8.Items.Clear();


            // WMI lists every Plug and Play device. Only devices whose name holds both a COM port
            // and the word Bluetooth pass the tests below.
            using (ManagementClass mc = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                // Matches COM followed by one to three digits, the first of them non-zero. Match
                // takes the first hit, so a name ending in "(COM12)" gives "COM12", and "COM1234"
                // would give "COM123".
                var portregex = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
                // The match is case-sensitive. A name with the word in another case is skipped,
                // and so is a COM device without it.
                var bluetoothregex = new Regex(@"Bluetooth");

                // Enumerate all Bluetooth Serial Port ports, and add them to the dropbox.
                foreach (ManagementObject m in moc)
                {
                    // Disposes each WMI object after use, including those skipped by continue.
                    using (m)
                    {
                        // Devices without a Name cannot be matched and are skipped.
                        if (m.GetPropertyValue("Name") == null) continue;

                        string szName = m.GetPropertyValue("Name").ToString();

                        if (portregex.IsMatch(szName))
                        {
                            // Only the port text, such as "COM12", is listed and later saved.
                            string szPortName = portregex.Match(szName).ToString();

                            if (bluetoothregex.IsMatch(szName))
                            {
                                var objDeviceId = m.GetPropertyValue("DeviceID");
                                string szDeviceId;
                                // Stays "****" when DeviceID is null or begins with neither
                                // prefix. Such a device is still listed, with "****" as its
                                // address and, unless it is registered, as its ID.
                                string szMacAddress = "****";
                                if (objDeviceId != null)
                                {
                                    szDeviceId = objDeviceId.ToString();
                                    // BTMUSB
                                    if (szDeviceId.StartsWith("BTMUSB"))
                                    {
                                        // Address from the device's registry entry, in reversed
                                        // byte order; see GetMacAddressBTMUSB.
                                        szMacAddress = GetMacAddressBTMUSB(szDeviceId);
                                    }
                                    else if (szDeviceId.StartsWith("BTHENUM"))
                                    {
                                        // Address parsed from the text after the last '&' of the
                                        // DeviceID; see GetMacAddressBTHENUM.
                                        szMacAddress = GetMacAddressBTHENUM(szDeviceId);
                                    }
                                }
                                if (!szMacAddress.StartsWith("00 00 00 00 00 00"))
                                {
                                    // From here on, each accepted device is appended once to all
                                    // 24 lists, so position k is the same device in every box. The
                                    // sync handlers, btnSave_Click and SetCurrentSelection all
                                    // depend on this. Adding a device to some lists and not to
                                    // others would break that match.
                                    cmbSetSerialPort1.Items.Add(szPortName);
                                    cmbSetSerialPort2.Items.Add(szPortName);
                                    cmbSetSerialPort3.Items.Add(szPortName);
                                    cmbSetSerialPort4.Items.Add(szPortName);
                                    cmbSetSerialPort5.Items.Add(szPortName);
                                    cmbSetSerialPort6.Items.Add(szPortName);
                                    cmbSetSerialPort7.Items.Add(szPortName);
                                    cmbSetSerialPort8.Items.Add(szPortName);
                                    cmbSetMacAddress1.Items.Add(szMacAddress);
                                    cmbSetMacAddress2.Items.Add(szMacAddress);
                                    cmbSetMacAddress3.Items.Add(szMacAddress);
                                    cmbSetMacAddress4.Items.Add(szMacAddress);
                                    cmbSetMacAddress5.Items.Add(szMacAddress);
                                    cmbSetMacAddress6.Items.Add(szMacAddress);
                                    cmbSetMacAddress7.Items.Add(szMacAddress);
                                    cmbSetMacAddress8.Items.Add(szMacAddress);
                                    // MacAddressの登録があることを確認
                                    int nRegMac = m_ObsanixBTList.Search(0, szMacAddress);
                                    // A registered ID for this address wins. Otherwise the ID is the last
                                    // three address pairs joined, so "01 23 45 67 89 AB " gives "6789AB".
                                    // The offsets 9, 12 and 15 are the fourth to sixth pairs of that
                                    // spaced form; an address that could not be read keeps "****" as ID.
                                    if (nRegMac >= 0)
                                    {
                                        szDeviceId = m_ObsanixBTList.GetData(1, nRegMac);
                                    }
                                    else if (szMacAddress.Length < 17)
                                    {
                                        szDeviceId = szMacAddress;
                                    }
                                    else
                                    {
                                        // トフッティーID
                                        szDeviceId = szMacAddress.Substring(9, 2);
                                        szDeviceId += szMacAddress.Substring(12, 2);
                                        szDeviceId += szMacAddress.Substring(15, 2);
                                    }
                                    // The ID goes in last, at the same position as the port and
                                    // address just added.
                                    cmbSetObsanixId1.Items.Add(szDeviceId);
                                    cmbSetObsanixId2.Items.Add(szDeviceId);
                                    cmbSetObsanixId3.Items.Add(szDeviceId);
                                    cmbSetObsanixId4.Items.Add(szDeviceId);
                                    cmbSetObsanixId5.Items.Add(szDeviceId);
                                    cmbSetObsanixId6.Items.Add(szDeviceId);
                                    cmbSetObsanixId7.Items.Add(szDeviceId);
                                    cmbSetObsanixId8.Items.Add(szDeviceId);
                                }
                            }
                        }
                    }
                }
            }
            // 登録済みポートにあわる項目があれば、コンボボックスを選択状態とする
            SetCurrentSelection();
            btnReSearchPort.Enabled = true;
            return;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the selections are reset; the items stay listed, and nothing is saved until
            // btnSave_Click. Each assignment also fires that box's handler, which spreads -1 to
            // its partner boxes.
            cmbSetSerialPort1.SelectedIndex = -1;
            cmbSetSerialPort2.SelectedIndex = -1;
            cmbSetSerialPort3.SelectedIndex = -1;
            cmbSetSerialPort4.SelectedIndex = -1;
            cmbSetSerialPort5.SelectedIndex = -1;
            cmbSetSerialPort6.SelectedIndex = -1;
            cmbSetSerialPort7.SelectedIndex = -1;
            cmbSetSerialPort8.SelectedIndex = -1;
            cmbSetMacAddress1.SelectedIndex = -1;
            cmbSetMacAddress2.SelectedIndex = -1;
            cmbSetMacAddress3.SelectedIndex = -1;
            cmbSetMacAddress4.SelectedIndex = -1;
            cmbSetMacAddress5.SelectedIndex = -1;
            cmbSetMacAddress6.SelectedIndex = -1;
            cmbSetMacAddress7.SelectedIndex = -1;
            cmbSetMacAddress8.SelectedIndex = -1;
            cmbSetObsanixId1.SelectedIndex = -1;
            cmbSetObsanixId2.SelectedIndex = -1;
            cmbSetObsanixId3.SelectedIndex = -1;
            cmbSetObsanixId4.SelectedIndex = -1;
            cmbSetObsanixId5.SelectedIndex = -1;
            cmbSetObsanixId6.SelectedIndex = -1;
            cmbSetObsanixId7.SelectedIndex = -1;
            cmbSetObsanixId8.SelectedIndex = -1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int i, j;
            // A temporary copy, so nothing shared changes until the duplicate check passes. tno[7]
            // is written below, so OBSANIX_NUM must be at least 8, and the loops that follow index
            // m_ObsanixInfo up to that count.
            OBSANIX_INFO[] tno = new OBSANIX_INFO[SolviDexStartForm.OBSANIX_NUM];
            bool blBlank = false;
            // 1～8
            // テンポラリへ保存
            if (cmbSetSerialPort1.SelectedIndex >= 0)
            {
                // Only the port box is tested. The address and ID are read from their boxes on the
                // assumption that the sync handlers left them on the same index.
                tno[0].strPortName    = cmbSetSerialPort1.SelectedItem.ToString();
                tno[0].strMacAddress  = cmbSetMacAddress1.SelectedItem.ToString();
                tno[0].strObsanixId   = cmbSetObsanixId1.SelectedItem.ToString();
            }
            else
            {
                // An unselected slot is stored as three empty strings. The duplicate check skips
                // empty ports, and SetCurrentSelection leaves such a slot unselected.
                tno[0].strPortName   = "";
                tno[0].strMacAddress = "";
                tno[0].strObsanixId  = "";
            }
            if (cmbSetSerialPort2.SelectedIndex >= 0)
            {
                tno[1].strPortName   = cmbSetSerialPort2.SelectedItem.ToString();
                tno[1].strMacAddress = cmbSetMacAddress2.SelectedItem.ToString();
                tno[1].strObsanixId  = cmbSetObsanixId2.SelectedItem.ToString();
            }
            else
            {
                tno[1].strPortName   = "";
                tno[1].strMacAddress = "";
                tno[1].strObsanixId  = "";
            }
            if (cmbSetSerialPort3.SelectedIndex >= 0)
            {
                tno[2].strPortName   = cmbSetSerialPort3.SelectedItem.ToString();
                tno[2].strMacAddress = cmbSetMacAddress3.SelectedItem.ToString();
                tno[2].strObsanixId  = cmbSetObsanixId3.SelectedItem.ToString();
            }
            else
            {
                tno[2].strPortName   = "";
                tno[2].strMacAddress = "";
                tno[2].strObsanixId  = "";
            }
            if (cmbSetSerialPort4.SelectedIndex >= 0)
            {
                tno[3].strPortName   = cmbSetSerialPort4.SelectedItem.ToString();
                tno[3].strMacAddress = cmbSetMacAddress4.SelectedItem.ToString();
                tno[3].strObsanixId  = cmbSetObsanixId4.SelectedItem.ToString();
            }
            else
            {
                tno[3].strPortName   = "";
                tno[3].strMacAddress = "";
                tno[3].strObsanixId  = "";
            }
            if (cmbSetSerialPort5.SelectedIndex >= 0)
            {
                tno[4].strPortName   = cmbSetSerialPort5.SelectedItem.ToString();
                tno[4].strMacAddress = cmbSetMacAddress5.SelectedItem.ToString();
                tno[4].strObsanixId  = cmbSetObsanixId5.SelectedItem.ToString();
            }
            else
            {
                tno[4].strPortName   = "";
                tno[4].strMacAddress = "";
                tno[4].strObsanixId  = "";
            }
            if (cmbSetSerialPort6.SelectedIndex >= 0)
            {
                tno[5].strPortName   = cmbSetSerialPort6.SelectedItem.ToString();
                tno[5].strMacAddress = cmbSetMacAddress6.SelectedItem.ToString();
                tno[5].strObsanixId  = cmbSetObsanixId6.SelectedItem.ToString();
            }
            else
            {
                tno[5].strPortName   = "";
                tno[5].strMacAddress = "";
                tno[5].strObsanixId  = "";
            }
            if (cmbSetSerialPort7.SelectedIndex >= 0)
            {
                tno[6].strPortName   = cmbSetSerialPort7.SelectedItem.ToString();
                tno[6].strMacAddress = cmbSetMacAddress7.SelectedItem.ToString();
                tno[6].strObsanixId  = cmbSetObsanixId7.SelectedItem.ToString();
            }
            else
            {
                tno[6].strPortName   = "";
                tno[6].strMacAddress = "";
                tno[6].strObsanixId  = "";
            }
            if (cmbSetSerialPort8.SelectedIndex >= 0)
            {
                tno[7].strPortName   = cmbSetSerialPort8.SelectedItem.ToString();
                tno[7].strMacAddress = cmbSetMacAddress8.SelectedItem.ToString();
                tno[7].strObsanixId  = cmbSetObsanixId8.SelectedItem.ToString();
            }
            else
            {
                tno[7].strPortName   = "";
                tno[7].strMacAddress = "";
                tno[7].strObsanixId  = "";
            }
            // Compares every pair i < j once. Ports are matched with string.Compare, and empty
            // ports never count as duplicates.
            for (i = 0; i < SolviDexStartForm.OBSANIX_NUM; i++)
            {
                for (j = (i + 1); j < SolviDexStartForm.OBSANIX_NUM; j++)
                {
                    if (string.Compare(tno[i].strPortName, tno[j].strPortName) == 0 &&
                        !string.IsNullOrEmpty(tno[i].strPortName))
                    {
                        MessageBox.Show(SolviDex.Properties.Resources.ids_FailSamePort,
                                        SolviDex.Properties.Resources.ids_AplTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The loops keep going after a hit, so each matching pair shows its own
                        // message. Three slots on COM4 form the pairs (1,2), (1,3) and (2,3), so
                        // the message appears three times.
                        blBlank = true;
                    }
                }
            }
            // With any duplicate, neither the caller's array nor the file changes, and the form
            // stays open for correction.
            if (!blBlank)
            {
                // 設定情報を初期化
                for (i = 0; i < SolviDexStartForm.OBSANIX_NUM; i++)
                {
                    m_ObsanixInfo[i].Init();
                }
                for (i = 0; i < SolviDexStartForm.OBSANIX_NUM; i++)
                {
                    // m_ObsanixInfo is the caller's array rather than a copy, so the caller sees
                    // these writes as soon as they happen.
                    m_ObsanixInfo[i].strPortName = tno[i].strPortName;
                    m_ObsanixInfo[i].strMacAddress = tno[i].strMacAddress;
                    m_ObsanixInfo[i].strObsanixId = tno[i].strObsanixId;
                }
                // The caller's array already holds the new values here. If saving fails, the
                // program keeps them in memory while the file does not match them.
                if (!SaveObsanixInfo(ref m_ObsanixInfo, m_strObsanixFile))
                {
                    MessageBox.Show(SolviDex.Properties.Resources.ids_FailOpenFile,
                                    SolviDex.Properties.Resources.ids_AplTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without saving. Choices made since the last save are dropped, while an
            // earlier save has already changed the caller's array.
            this.Close();
        }

        /// <summary>
        /// Save the Obsanix info.
        /// </summary>
        /// <param name="ObsanixInfo">Ｔｏｆｕｔｔｙ情報</param>
        /// <param name="strPath">パス</param>
        public bool SaveObsanixInfo(ref OBSANIX_INFO[] ObsanixInfo, string strPath)
        {
            // Stays false unless every record is written and the stream is closed.
            bool bRet = false;

            try
            {
                // FileMode.Create below replaces any existing file, so a write that fails partway
                // leaves a truncated file rather than the old one.
                int i;
                // 保存先のファイルを設定
                using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                {
                    // BinaryFormatterを使ってシリアル化
                    BinaryFormatter formatter = new BinaryFormatter();

                    // One Serialize call per slot writes OBSANIX_NUM records back to back, with no
                    // count or header. A reader must call Deserialize that many times, in the same
                    // order.
                    for (i = 0; i < SolviDexStartForm.OBSANIX_NUM; i++)
                    {
                        formatter.Serialize(fs, ObsanixInfo[i]);
                    }

                    // 閉じる
                    fs.Close();
                }

                bRet = true;
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException is itself an IOException, and both give false. Other
                // exception types are not caught here and reach the caller.
                bRet = false;
            }
            catch (IOException)
            {
                bRet = false;
            }
            return bRet;
        }

        private string GetMacAddressBTMUSB(string strSource)
        {
            // Returned unchanged if the registry value holds fewer than six bytes.
            string szMacAddress = "****";

            // Registry path of the device under HKEY_LOCAL_MACHINE, built from the WMI DeviceID.
            string szTargetText = "SYSTEM\\CurrentControlSet\\Enum\\";
            szTargetText += strSource;
            szTargetText += "\\Device Parameters";

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szTargetText);
            // BitConverter.ToString writes each byte as two hex digits joined by '-'. Byte k
            // therefore starts at offset 3k, and n bytes give 3n-1 characters.
            string MacString = BitConverter.ToString((byte[])rk.GetValue("BDAddress"));
            rk.Close();
            // Possible lengths run 2, 5, 8, 11, 14, 17 and so on, so 16 or more means at least six
            // bytes. Only the first six bytes are used.
            if (MacString.Length >= 16)
            {
                // Walks from byte 5 back to byte 0, reversing the order. Bytes 01 02 03 04 05 06
                // give "06 05 04 03 02 01 ", the spaced form with a trailing space that the ID
                // derivation slices.
                int i = 15;
                szMacAddress = "";
                for (int j = 0; j < 6; j++)
                {
                    szMacAddress += MacString.Substring(i, 2);
                    szMacAddress += " ";
                    i -= 3;
                }
            }

            return szMacAddress;
        }

        private string GetMacAddressBTHENUM(string strSource)
        {
            // j starts non-negative only so that the search loop runs at least once.
            int i, j = 9999;
            int nIndex = 0;
            int iLength = strSource.Length;
            while (j >= 0)
            {
                // Each pass searches from just past the previous hit, so nIndex ends at the last
                // '&'. The search begins at index 1, so when no '&' follows index 0, nIndex stays 0
                // and the twelve characters are taken from index 1.
                j = strSource.IndexOf('&', nIndex + 1);
                if (j >= 0) nIndex = j;
            }
            string szConvert, szMacAddress;
            // Substring(nIndex + 1, 12) needs nIndex + 13 <= length. For example,
            // "A&B&0123456789AB_X" has its last '&' at 3 and length 18, which gives
            // "01 23 45 67 89 AB ".
            if ((nIndex + 12) < iLength)
            {
                szConvert = strSource.Substring(nIndex + 1, 12);
                szMacAddress = "";
                i = 0;
                // The pairs keep their text order here, unlike the BTMUSB path, and each gets a
                // trailing space, giving the same 18-character form.
                for (j = 0; j < 6; j++)
                {
                    szMacAddress += szConvert.Substring(i, 2);
                    szMacAddress += " ";
                    i += 2;
                }
            }
            else
            {
                // Too few characters after the last '&' gives the same "****" as an unreadable
                // BTMUSB address.
                szMacAddress = "****";
            }

            return szMacAddress;
        }

        /// <summary>
        /// Restores each slot's saved port after a scan. The saved name is looked up in that slot's
        /// port list with FindStringExact, which ignores case, and the index found goes to all
        /// three boxes. Because the lists are parallel, the address and ID shown belong to whatever
        /// device now has that port, not the saved ones. For example, a saved COM7 found at index 2
        /// selects index 2 in all three boxes; a port that is not found leaves the slot empty.
        /// </summary>
        private void SetCurrentSelection()
        {
            int index = -1;

            if (!string.IsNullOrEmpty(m_ObsanixInfo[0].strPortName))
            {
                index = cmbSetSerialPort1.FindStringExact(m_ObsanixInfo[0].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort1.SelectedIndex = index;
                    cmbSetMacAddress1.SelectedIndex = index;
                    cmbSetObsanixId1.SelectedIndex = index;
                }
            }
            // Also catches a non-empty port that FindStringExact did not find, since index is still
            // negative then.
            if (index < 0)
            {
                cmbSetSerialPort1.SelectedIndex = -1;
                cmbSetMacAddress1.SelectedIndex = -1;
                cmbSetObsanixId1.SelectedIndex = -1;
            }
            // Reset for each slot, so a hit for the previous slot cannot skip this slot's clearing
            // step.
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[1].strPortName))
            {
                index = cmbSetSerialPort2.FindStringExact(m_ObsanixInfo[1].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort2.SelectedIndex = index;
                    cmbSetMacAddress2.SelectedIndex = index;
                    cmbSetObsanixId2.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort2.SelectedIndex = -1;
                cmbSetMacAddress2.SelectedIndex = -1;
                cmbSetObsanixId2.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[2].strPortName))
            {
                index = cmbSetSerialPort3.FindStringExact(m_ObsanixInfo[2].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort3.SelectedIndex = index;
                    cmbSetMacAddress3.SelectedIndex = index;
                    cmbSetObsanixId3.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort3.SelectedIndex = -1;
                cmbSetMacAddress3.SelectedIndex = -1;
                cmbSetObsanixId3.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[3].strPortName))
            {
                index = cmbSetSerialPort4.FindStringExact(m_ObsanixInfo[3].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort4.SelectedIndex = index;
                    cmbSetMacAddress4.SelectedIndex = index;
                    cmbSetObsanixId4.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort4.SelectedIndex = -1;
                cmbSetMacAddress4.SelectedIndex = -1;
                cmbSetObsanixId4.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[4].strPortName))
            {
                index = cmbSetSerialPort5.FindStringExact(m_ObsanixInfo[4].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort5.SelectedIndex = index;
                    cmbSetMacAddress5.SelectedIndex = index;
                    cmbSetObsanixId5.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort5.SelectedIndex = -1;
                cmbSetMacAddress5.SelectedIndex = -1;
                cmbSetObsanixId5.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[5].strPortName))
            {
                index = cmbSetSerialPort6.FindStringExact(m_ObsanixInfo[5].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort6.SelectedIndex = index;
                    cmbSetMacAddress6.SelectedIndex = index;
                    cmbSetObsanixId6.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort6.SelectedIndex = -1;
                cmbSetMacAddress6.SelectedIndex = -1;
                cmbSetObsanixId6.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[6].strPortName))
            {
                index = cmbSetSerialPort7.FindStringExact(m_ObsanixInfo[6].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort7.SelectedIndex = index;
                    cmbSetMacAddress7.SelectedIndex = index;
                    cmbSetObsanixId7.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort7.SelectedIndex = -1;
                cmbSetMacAddress7.SelectedIndex = -1;
                cmbSetObsanixId7.SelectedIndex = -1;
            }
            index = -1;
            if (!string.IsNullOrEmpty(m_ObsanixInfo[7].strPortName))
            {
                index = cmbSetSerialPort8.FindStringExact(m_ObsanixInfo[7].strPortName);
                if (index >= 0)
                {
                    cmbSetSerialPort8.SelectedIndex = index;
                    cmbSetMacAddress8.SelectedIndex = index;
                    cmbSetObsanixId8.SelectedIndex = index;
                }
            }
            if (index < 0)
            {
                cmbSetSerialPort8.SelectedIndex = -1;
                cmbSetMacAddress8.SelectedIndex = -1;
                cmbSetObsanixId8.SelectedIndex = -1;
            }
            return;
        }

        /// <summary>
        /// Releases the designer container when it exists, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the eight slot groups and the four buttons, loads text and layout from the
        /// form's resources, and subscribes each box and button to its handler above. Every box
        /// uses DropDownList, so only scanned entries can be chosen. ControlBox is off, which
        /// removes the title-bar buttons and leaves btnExit as the on-screen way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ObsanixSetForm));
            this.groupBox8 = new GroupBox();
            this.cmbSetObsanixId8 = new ComboBox();
            this.label22 = new Label();
            this.cmbSetMacAddress8 = new ComboBox();
            this.cmbSetSerialPort8 = new ComboBox();
            this.label23 = new Label();
            this.label24 = new Label();
            this.groupBox7 = new GroupBox();
            this.cmbSetObsanixId7 = new ComboBox();
            this.label19 = new Label();
            this.cmbSetMacAddress7 = new ComboBox();
            this.cmbSetSerialPort7 = new ComboBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.groupBox6 = new GroupBox();
            this.cmbSetObsanixId6 = new ComboBox();
            this.label16 = new Label();
            this.cmbSetMacAddress6 = new ComboBox();
            this.cmbSetSerialPort6 = new ComboBox();
            this.label17 = new Label();
            this.label18 = new Label();
            this.groupBox5 = new GroupBox();
            this.cmbSetObsanixId5 = new ComboBox();
            this.label13 = new Label();
            this.cmbSetMacAddress5 = new ComboBox();
            this.cmbSetSerialPort5 = new ComboBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.groupBox4 = new GroupBox();
            this.cmbSetObsanixId4 = new ComboBox();
            this.label10 = new Label();
            this.cmbSetMacAddress4 = new ComboBox();
            this.cmbSetSerialPort4 = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.groupBox3 = new GroupBox();
            this.cmbSetObsanixId3 = new ComboBox();
            this.label7 = new Label();
            this.cmbSetMacAddress3 = new ComboBox();
            this.cmbSetSerialPort3 = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.groupBox2 = new GroupBox();
            this.cmbSetObsanixId2 = new ComboBox();
            this.label4 = new Label();
            this.cmbSetMacAddress2 = new ComboBox();
            this.cmbSetSerialPort2 = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.groupBox1 = new GroupBox();
            this.cmbSetObsanixId1 = new ComboBox();
            this.label1 = new Label();
            this.cmbSetMacAddress1 = new ComboBox();
            this.cmbSetSerialPort1 = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnReSearchPort = new Button();
            this.btnExit = new Button();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cmbSetObsanixId8);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.cmbSetMacAddress8);
            this.groupBox8.Controls.Add(this.cmbSetSerialPort8);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // cmbSetObsanixId8
            // 
            this.cmbSetObsanixId8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId8.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId8, "cmbSetObsanixId8");
            this.cmbSetObsanixId8.Name = "cmbSetObsanixId8";
            this.cmbSetObsanixId8.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId8_SelectedIndexChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmbSetMacAddress8
            // 
            this.cmbSetMacAddress8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress8.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress8, "cmbSetMacAddress8");
            this.cmbSetMacAddress8.Name = "cmbSetMacAddress8";
            this.cmbSetMacAddress8.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress8_SelectedIndexChanged);
            // 
            // cmbSetSerialPort8
            // 
            this.cmbSetSerialPort8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort8.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort8, "cmbSetSerialPort8");
            this.cmbSetSerialPort8.Name = "cmbSetSerialPort8";
            this.cmbSetSerialPort8.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort8_SelectedIndexChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbSetObsanixId7);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.cmbSetMacAddress7);
            this.groupBox7.Controls.Add(this.cmbSetSerialPort7);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.label21);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // cmbSetObsanixId7
            // 
            this.cmbSetObsanixId7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId7, "cmbSetObsanixId7");
            this.cmbSetObsanixId7.Name = "cmbSetObsanixId7";
            this.cmbSetObsanixId7.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId7_SelectedIndexChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbSetMacAddress7
            // 
            this.cmbSetMacAddress7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress7, "cmbSetMacAddress7");
            this.cmbSetMacAddress7.Name = "cmbSetMacAddress7";
            this.cmbSetMacAddress7.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress7_SelectedIndexChanged);
            // 
            // cmbSetSerialPort7
            // 
            this.cmbSetSerialPort7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort7.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort7, "cmbSetSerialPort7");
            this.cmbSetSerialPort7.Name = "cmbSetSerialPort7";
            this.cmbSetSerialPort7.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort7_SelectedIndexChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmbSetObsanixId6);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.cmbSetMacAddress6);
            this.groupBox6.Controls.Add(this.cmbSetSerialPort6);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label18);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // cmbSetObsanixId6
            // 
            this.cmbSetObsanixId6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId6, "cmbSetObsanixId6");
            this.cmbSetObsanixId6.Name = "cmbSetObsanixId6";
            this.cmbSetObsanixId6.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId6_SelectedIndexChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmbSetMacAddress6
            // 
            this.cmbSetMacAddress6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress6, "cmbSetMacAddress6");
            this.cmbSetMacAddress6.Name = "cmbSetMacAddress6";
            this.cmbSetMacAddress6.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress6_SelectedIndexChanged);
            // 
            // cmbSetSerialPort6
            // 
            this.cmbSetSerialPort6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort6.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort6, "cmbSetSerialPort6");
            this.cmbSetSerialPort6.Name = "cmbSetSerialPort6";
            this.cmbSetSerialPort6.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort6_SelectedIndexChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbSetObsanixId5);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cmbSetMacAddress5);
            this.groupBox5.Controls.Add(this.cmbSetSerialPort5);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // cmbSetObsanixId5
            // 
            this.cmbSetObsanixId5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId5, "cmbSetObsanixId5");
            this.cmbSetObsanixId5.Name = "cmbSetObsanixId5";
            this.cmbSetObsanixId5.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId5_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmbSetMacAddress5
            // 
            this.cmbSetMacAddress5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress5, "cmbSetMacAddress5");
            this.cmbSetMacAddress5.Name = "cmbSetMacAddress5";
            this.cmbSetMacAddress5.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress5_SelectedIndexChanged);
            // 
            // cmbSetSerialPort5
            // 
            this.cmbSetSerialPort5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort5, "cmbSetSerialPort5");
            this.cmbSetSerialPort5.Name = "cmbSetSerialPort5";
            this.cmbSetSerialPort5.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort5_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbSetObsanixId4);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.cmbSetMacAddress4);
            this.groupBox4.Controls.Add(this.cmbSetSerialPort4);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cmbSetObsanixId4
            // 
            this.cmbSetObsanixId4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId4, "cmbSetObsanixId4");
            this.cmbSetObsanixId4.Name = "cmbSetObsanixId4";
            this.cmbSetObsanixId4.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId4_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbSetMacAddress4
            // 
            this.cmbSetMacAddress4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress4, "cmbSetMacAddress4");
            this.cmbSetMacAddress4.Name = "cmbSetMacAddress4";
            this.cmbSetMacAddress4.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress4_SelectedIndexChanged);
            // 
            // cmbSetSerialPort4
            // 
            this.cmbSetSerialPort4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort4, "cmbSetSerialPort4");
            this.cmbSetSerialPort4.Name = "cmbSetSerialPort4";
            this.cmbSetSerialPort4.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort4_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbSetObsanixId3);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbSetMacAddress3);
            this.groupBox3.Controls.Add(this.cmbSetSerialPort3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cmbSetObsanixId3
            // 
            this.cmbSetObsanixId3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId3, "cmbSetObsanixId3");
            this.cmbSetObsanixId3.Name = "cmbSetObsanixId3";
            this.cmbSetObsanixId3.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId3_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbSetMacAddress3
            // 
            this.cmbSetMacAddress3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress3, "cmbSetMacAddress3");
            this.cmbSetMacAddress3.Name = "cmbSetMacAddress3";
            this.cmbSetMacAddress3.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress3_SelectedIndexChanged);
            // 
            // cmbSetSerialPort3
            // 
            this.cmbSetSerialPort3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort3, "cmbSetSerialPort3");
            this.cmbSetSerialPort3.Name = "cmbSetSerialPort3";
            this.cmbSetSerialPort3.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort3_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbSetObsanixId2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cmbSetMacAddress2);
            this.groupBox2.Controls.Add(this.cmbSetSerialPort2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbSetObsanixId2
            // 
            this.cmbSetObsanixId2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId2, "cmbSetObsanixId2");
            this.cmbSetObsanixId2.Name = "cmbSetObsanixId2";
            this.cmbSetObsanixId2.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId2_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbSetMacAddress2
            // 
            this.cmbSetMacAddress2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress2, "cmbSetMacAddress2");
            this.cmbSetMacAddress2.Name = "cmbSetMacAddress2";
            this.cmbSetMacAddress2.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress2_SelectedIndexChanged);
            // 
            // cmbSetSerialPort2
            // 
            this.cmbSetSerialPort2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort2, "cmbSetSerialPort2");
            this.cmbSetSerialPort2.Name = "cmbSetSerialPort2";
            this.cmbSetSerialPort2.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort2_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbSetObsanixId1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbSetMacAddress1);
            this.groupBox1.Controls.Add(this.cmbSetSerialPort1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbSetObsanixId1
            // 
            this.cmbSetObsanixId1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetObsanixId1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetObsanixId1, "cmbSetObsanixId1");
            this.cmbSetObsanixId1.Name = "cmbSetObsanixId1";
            this.cmbSetObsanixId1.SelectedIndexChanged += new EventHandler(this.cmbSetObsanixId1_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbSetMacAddress1
            // 
            this.cmbSetMacAddress1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetMacAddress1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetMacAddress1, "cmbSetMacAddress1");
            this.cmbSetMacAddress1.Name = "cmbSetMacAddress1";
            this.cmbSetMacAddress1.SelectedIndexChanged += new EventHandler(this.cmbSetMacAddress1_SelectedIndexChanged);
            // 
            // cmbSetSerialPort1
            // 
            this.cmbSetSerialPort1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetSerialPort1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetSerialPort1, "cmbSetSerialPort1");
            this.cmbSetSerialPort1.Name = "cmbSetSerialPort1";
            this.cmbSetSerialPort1.SelectedIndexChanged += new EventHandler(this.cmbSetSerialPort1_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnReSearchPort
            // 
            resources.ApplyResources(this.btnReSearchPort, "btnReSearchPort");
            this.btnReSearchPort.Name = "btnReSearchPort";
            this.btnReSearchPort.UseVisualStyleBackColor = true;
            this.btnReSearchPort.Click += new EventHandler(this.btnReSearchPort_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ObsanixSetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReSearchPort);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObsanixSetForm";
            this.FormClosing += new FormClosingEventHandler(this.ObsanixSetForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ObsanixSetForm_FormClosed);
            this.Load += new EventHandler(this.ObsanixSetForm_Load);
            this.Shown += new EventHandler(this.ObsanixSetForm_Shown);
            this.Paint += new PaintEventHandler(this.ObsanixSetForm_Paint);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
