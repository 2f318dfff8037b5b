/*
 * Covers the start form's first run and the base, list and folder settings windows. Each test
 * starts from empty data, and most then rebuild a SolviDexStartForm to check that the change was
 * saved to disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolviDex.Properties;
using Xunit;

namespace SolviDex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void StartCreatesFoldersAndDefaultFolderList()
        {
            // A first start creates the data, program and log folders under DataRoot. It also
            // writes tftyPathList.dat, whose pattern and log entries point into those folders.
            SolviDexStartForm start = Ui.FreshStart();
            foreach (string folder in new[] { "data", "program", "log" })
            {
                Assert.True(Directory.Exists(Path.Combine(Ui.DataRoot, folder)), folder);
            }
            REGIST_LIST saved = new REGIST_LIST();
            saved.Init();
            saved.SetFilePath(Path.Combine(Ui.DataRoot, "data", "tftyPathList.dat"));
            Assert.True(saved.LoadData());
            Assert.EndsWith("program", saved.GetData((int)REGIST_LIST.PATH.PATTERN));
            Assert.EndsWith("log", saved.GetData((int)REGIST_LIST.PATH.LOG));

            start.Show();
            // The window title carries the assembly version.
            Assert.Contains("Version " + typeof(SolviDexStartForm).Assembly.GetName().Version, start.Text);
            Ui.Click(start, "btnEnd");
            // btnEnd closes the start form, which disposes it.
            Assert.True(start.IsDisposed);
        }

        [Fact]
        public void BaseSettingsRegisterEachListAndRefuseEmptyOrKnownNames()
        {
            SolviDexStartForm start = Ui.FreshStart();
            BaseSettingForm form = new BaseSettingForm();
            // The lists are passed by ref so that registrations reach the start form's own lists.
            form.SetDataList(ref start.m_WorkerList, ref start.m_ReagentList, ref start.m_ChipList);
            form.Show();
            string[][] inputs = { new[] { "textWorker", "btnWorkerRegist", "山田" },
                                  new[] { "textReagent", "btnReagentRegist", "試薬A" },
                                  new[] { "textChip", "btnChipRegist", "TIP-10" } };
            foreach (string[] input in inputs)
            {
                Ui.Get<TextBox>(form, input[0]).Text = input[2];
                // The first registration gives no message, a repeat of the same name gives
                // ids_RegistError, and an empty name gives ids_Invalidate.
                Assert.Empty(Ui.Messages(() => Ui.Click(form, input[1])));
                Assert.Equal(new[] { Resources.ids_RegistError }, Ui.Messages(() => Ui.Click(form, input[1])));
                Ui.Get<TextBox>(form, input[0]).Text = "";
                Assert.Equal(new[] { Resources.ids_Invalidate }, Ui.Messages(() => Ui.Click(form, input[1])));
            }
            form.Close();

            SolviDexStartForm restarted = new SolviDexStartForm();
            REGIST_LIST[] lists = { restarted.m_WorkerList, restarted.m_ReagentList, restarted.m_ChipList };
            for (int i = 0; i < 3; i++)
            {
                // Each reloaded list holds only the one accepted name.
                Assert.Equal(1, lists[i].GetRegistNum());
                Assert.Equal(inputs[i][2], lists[i].GetData(0));
            }
        }

        [Fact]
        public void RegisteredListDeletesTheSelectedEntryAndSavesOnClose()
        {
            SolviDexStartForm start = Ui.FreshStart();
            start.m_ReagentList.AddRegist("試薬A");
            start.m_ReagentList.AddRegist("試薬B");
            RegistListForm form = new RegistListForm();
            form.SetData(ref start.m_ReagentList, RegistListForm.REG_REAGENT);
            form.Show();
            Assert.EndsWith(Resources.ids_TitleRegistForm_Reagent, Ui.Get<Label>(form, "lblRegistName").Text);
            ListBox list = Ui.Get<ListBox>(form, "listRegistMember");
            Assert.Equal(2, list.Items.Count);
            // The first entry is deleted, and the list is saved when the window closes.
            list.SelectedIndex = 0;
            Ui.Click(form, "btnDeleteMember");
            Ui.Click(form, "btnListClose");

            SolviDexStartForm restarted = new SolviDexStartForm();
            Assert.Equal(1, restarted.m_ReagentList.GetRegistNum());
            // The remaining entry moves up to index 0.
            Assert.Equal("試薬B", restarted.m_ReagentList.GetData(0));
        }

        [Fact]
        public void FolderSettingsSaveAChangedFolderThatTheStartFormCreates()
        {
            SolviDexStartForm start = Ui.FreshStart();
            string newLog = Path.Combine(Ui.DataRoot, "new log");
            // Changing the log folder and closing the dialog both creates the folder and saves it
            // in the folder list, as the reload below shows.
            Ui.WithModal(() => Ui.Call(start, "btnPathSetting_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.EndsWith("program", Ui.Get<TextBox>(dialog, "textPatternPath").Text);
                Ui.Get<TextBox>(dialog, "textLogPath").Text = newLog;
                Ui.Click(dialog, "btnPathClose");
            });
            Assert.True(Directory.Exists(newLog));
            Assert.Equal(newLog, new SolviDexStartForm().m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG));
        }
    }
}
