/*
 * Exercises the start form's kit port-settings and kit-ID dialogs against the kits that the "kit"
 * collection fixture runs, opening each modal dialog through its private click handler and reading
 * every message box by its text. Each test starts from fresh data and acts in the dialog. It then
 * checks both the live start form and a newly constructed SolviDexStartForm, so the second check
 * proves the choice was written to disk and reloaded. The expected port order and the kit IDs come
 * from the fixture's port list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolviDex.Properties;
using Mono.Unix;
using Xunit;

namespace SolviDex.Tests
{
    [Collection("kit")]
    public class KitTests
    {
        /// <summary>
        /// The callback runs while the dialog is modal; clicking btnExit afterwards closes it,
        /// which is what lets the handler call return.
        /// </summary>
        private static void OpenPortSettings(SolviDexStartForm start, Action<Form> use)
        {
            Ui.WithModal(() => Ui.Call(start, "btnObsanixSet_Click", null, EventArgs.Empty), dialog =>
            {
                use(dialog);
                Ui.Click(dialog, "btnExit");
            });
        }

        [Fact]
        public void KitPortSettingsListTheKitsAndKeepTheChoice()
        {
            SolviDexStartForm start = Ui.FreshStart();
            start.m_ObsanixBTList.AddRegist("00 12 4B 3B 7C 02 ", "B00002");
            OpenPortSettings(start, dialog =>
            {
                // COM31 is first because the fixture puts it before the other ports, and its
                // address cannot be read.
                Assert.Equal(new[] { "COM31", "COM3", "COM4", "COM5" }, Ui.Get<ComboBox>(dialog, "cmbSetSerialPort8").Items.Cast<string>());
                // The "****" entry belongs to COM31.
                Assert.Equal(new[] { "****", "00 12 4B 3B 7C 01 ", "00 12 4B 3B 7C 02 ", "00 12 4B 3B 7C 03 " },
                    Ui.Get<ComboBox>(dialog, "cmbSetMacAddress1").Items.Cast<string>());
                // Unregistered kits show the last six hex digits of their address, so 00 12 4B 3B
                // 7C 01 gives 3B7C01. The address registered before the dialog opened shows its
                // registered ID, B00002.
                Assert.Equal(new[] { "****", "3B7C01", "B00002", "3B7C03" }, Ui.Get<ComboBox>(dialog, "cmbSetObsanixId1").Items.Cast<string>());

                // Index 2 is COM3 in both slots, so two slots share one port and the save is
                // refused.
                Ui.Get<ComboBox>(dialog, "cmbSetSerialPort1").SelectedIndex = 2;
                Ui.Get<ComboBox>(dialog, "cmbSetSerialPort2").SelectedIndex = 2;
                Assert.Equal(new[] { Resources.ids_FailSamePort }, Ui.Messages(() => Ui.Click(dialog, "btnSave")));
                // After choosing ID 3B7C01 in slot 2, that slot stays on COM3 and the next save is
                // accepted.
                Ui.Get<ComboBox>(dialog, "cmbSetObsanixId2").SelectedIndex = 1;
                Assert.Equal("COM3", Ui.Get<ComboBox>(dialog, "cmbSetSerialPort2").SelectedItem);
                Assert.Empty(Ui.Messages(() => Ui.Click(dialog, "btnSave")));
                // btnClear empties the address choice in the dialog, but the already saved ID in
                // slot 0 remains B00002 after btnExit.
                Ui.Click(dialog, "btnClear");
                Assert.Equal(-1, Ui.Get<ComboBox>(dialog, "cmbSetMacAddress1").SelectedIndex);
            });
            Assert.Equal("B00002", start.m_ObsanixInfo[0].strObsanixId);

            OpenPortSettings(start, dialog =>
            {
                // Reopening shows the saved choice: slot 1 on COM4, slot 2 with ID 3B7C01, and
                // slot 3 unset.
                Assert.Equal("COM4", Ui.Get<ComboBox>(dialog, "cmbSetSerialPort1").SelectedItem);
                Assert.Equal("3B7C01", Ui.Get<ComboBox>(dialog, "cmbSetObsanixId2").SelectedItem);
                Assert.Equal(-1, Ui.Get<ComboBox>(dialog, "cmbSetSerialPort3").SelectedIndex);
                // a rejected save keeps the saved choice
                Ui.Get<ComboBox>(dialog, "cmbSetSerialPort3").SelectedIndex = 2;
                Assert.Equal(new[] { Resources.ids_FailSamePort }, Ui.Messages(() => Ui.Click(dialog, "btnSave")));
            });
            // Both the live form and a freshly loaded one still hold COM4, COM3 and an empty third
            // port, so the refused save changed neither memory nor the file.
            Assert.Equal("COM4", start.m_ObsanixInfo[0].strPortName);
            OBSANIX_INFO[] restarted = new SolviDexStartForm().m_ObsanixInfo;
            Assert.Equal(new[] { "COM4", "COM3", "" }, restarted.Take(3).Select(k => k.strPortName));
            Assert.Equal("00 12 4B 3B 7C 01 ", restarted[1].strMacAddress);

            // a save that cannot be written says so and leaves no file open
            start.m_strObsanixFile = "/dev/full";
            // Writes to /dev/full fail, so the save must report ids_FailOpenFile.
            OpenPortSettings(start, dialog =>
                Assert.Equal(new[] { Resources.ids_FailOpenFile }, Ui.Messages(() => Ui.Click(dialog, "btnSave"))));
            // Reads the process's open descriptors as /proc/self/fd links; none may still lead to
            // /dev/full.
            Assert.DoesNotContain("/dev/full", Directory.GetFiles("/proc/self/fd").Select(UnixPath.TryReadLink));
        }

        [Fact]
        public void KitIdSettingsReadAndRegisterTheIdOfBothKitKinds()
        {
            SolviDexStartForm start = Ui.FreshStart();
            // Slot 4 is set to the COM4 kit's port and address, so an ID registered there should
            // also update that slot.
            start.m_ObsanixInfo[4].strPortName = "COM4";
            start.m_ObsanixInfo[4].strMacAddress = "00 12 4B 3B 7C 02 ";
            Ui.WithModal(() => Ui.Call(start, "btnSetObsanixId_Click", null, EventArgs.Empty), dialog =>
            {
                ComboBox port = Ui.Get<ComboBox>(dialog, "cmbSetSerialPort1");
                TextBox id = Ui.Get<TextBox>(dialog, "textObsanixId");
                // Closes any open port first, then opens the named port with no message. It checks
                // that the ID field is filled from the kit and returns the single version message.
                Func<string, string, string> open = (name, expectedId) =>
                {
                    Ui.Click(dialog, "btnClose");
                    port.SelectedItem = name;
                    Assert.Empty(Ui.Messages(() => Ui.Click(dialog, "btnOpen")));
                    Assert.Equal(expectedId, id.Text);
                    return Ui.Messages(() => Ui.Click(dialog, "btnVersion")).Single();
                };

                Assert.Equal(new[] { Resources.ids_NoneSelectComPort }, Ui.Messages(() => Ui.Click(dialog, "btnOpen")));
                port.SelectedItem = "COM5";
                // COM5 is the fixture's port that never answers.
                Assert.Equal(new[] { Resources.ids_NoneResponsObsanix }, Ui.Messages(() => Ui.Click(dialog, "btnOpen")));

                // The version shown ends in \r and has one character fewer than the Eb01.00.00 the
                // kit was given.
                Assert.Equal(Resources.ids_FirmwareVersion + "=Eb01.00.0\r", open("COM3", "A00001"));
                id.Text = "E00004";
                // Registering writes the typed ID to the kit; reopening COM3 reads E00004 back.
                Assert.Equal(new[] { Resources.ids_CompleteSend }, Ui.Messages(() => Ui.Click(dialog, "btnRegist")));
                open("COM3", "E00004");

                // The same sequence runs on the other kit kind, on COM4.
                Assert.Equal(Resources.ids_FirmwareVersion + "=V2.00.000\r", open("COM4", "B00002"));
                id.Text = "C00003";
                Assert.Equal(new[] { Resources.ids_CompleteSend }, Ui.Messages(() => Ui.Click(dialog, "btnRegist")));
                open("COM4", "C00003");
                Ui.Click(dialog, "btnIdClose");
            });

            Assert.Equal("C00003", start.m_ObsanixInfo[4].strObsanixId);
            SolviDexStartForm restarted = new SolviDexStartForm();
            Assert.Equal("C00003", restarted.m_ObsanixInfo[4].strObsanixId);
            // The Eb kit's new ID is kept in m_ObsanixBTList under its address: Search finds the
            // row by column 0, and GetData reads column 1.
            Assert.Equal("E00004", restarted.m_ObsanixBTList.GetData(1, restarted.m_ObsanixBTList.Search(0, "00 12 4B 3B 7C 01 ")));
        }
    }
}
