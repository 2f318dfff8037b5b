using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SolviDex.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so these never use the same kit port at
    /// the same time.
    /// </summary>
    [Collection("kit")]
    public class DispenseTests
    {
        /// <summary>
        /// Returns the path of the temporary file, since LoadData takes a pattern by its file path.
        /// </summary>
        private static string WritePattern(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The dispense test window on slot 3, as the start form opens it, with the pattern loaded.</summary>
        private static SolviDexInspectionForm OpenInspection(SolviDexStartForm start, string port, string pattern, int tipMicrolitres)
        {
            start.m_ObsanixInfo[2].strPortName = port;
            start.m_ObsanixInfo[2].strObsanixId = "B00002";
            start.m_WorkerList.AddRegist("山田");
            SolviDexInspectionForm form = new SolviDexInspectionForm();
            form.SetObsanixInfo(ref start.m_ObsanixInfo);
            form.SetDataList(ref start.m_WorkerList, ref start.m_ReagentList, ref start.m_ChipList);
            form.SetPathList(ref start.m_DataPathList);
            form.Show();
            // the pattern file as the open dialog hands it in
            FieldInfo field = typeof(SolviDexInspectionForm).GetField("m_DispenseData", BindingFlags.Instance | BindingFlags.NonPublic);
            object data = field.GetValue(form);
            Assert.Null(typeof(DISPENSE_DATA).GetMethod("LoadData").Invoke(data, new object[] { pattern }));
            field.SetValue(form, data);

            ComboBox kit = Ui.Get<ComboBox>(form, "cmbObsanix");
            Assert.Equal(new[] { "3: " + port + "  B00002" }, kit.Items.Cast<string>());
            kit.SelectedIndex = 0;
            Ui.Get<ComboBox>(form, "cmbWorker").SelectedIndex = 0;
            Ui.Get<TextBox>(form, "textTemperature").Text = "23.5";
            Ui.Get<TextBox>(form, "textBikou").Text = "line one\r\nline two";
            // The tip volume in microlitres bounds how many passes the run makes, as the first
            // test's totals trace.
            Ui.Get<NumericUpDown>(form, "numObsanixValue").Value = tipMicrolitres;
            return form;
        }

        private static string[] Reports(SolviDexStartForm start)
        {
            // The log path is stored with backslashes, and turning them into slashes lets
            // Directory.GetFiles find the folder on this file system.
            return Directory.GetFiles(start.m_DataPathList.GetData((int)REGIST_LIST.PATH.LOG).Replace('\\', '/'), "TF003_*.pdf");
        }

        [Fact]
        public void DispenseTestRunsPassesUntilTheTipVolumeAndWritesTheReport()
        {
            SolviDexStartForm start = Ui.FreshStart();
            SolviDexInspectionForm form = OpenInspection(start, "COM4", WritePattern("3.0,0.5\n2.0,0.0\n"), 10);

            Ui.Click(form, "btnStart");
            Assert.False(Ui.Get<Button>(form, "btnClose").Enabled);
            // Start is enabled again only once the run has finished, so this waits for the whole
            // run up to the given limit.
            Ui.WaitUntil(() => Ui.Get<Button>(form, "btnStart").Enabled, 60);

            // 3.0 + 2.0 + 3.0 ul dispensed: the next 2.0 would reach the 10 ul tip
            Assert.Equal("1", Ui.Get<Label>(form, "lblTimes").Text);
            Assert.Equal("8.0", Ui.Get<Label>(form, "lblTotal").Text);
            Assert.Equal("2", Ui.Get<Label>(form, "lblSequence").Text);
            string report = Reports(start).Single();
            string text = PdfText.Read(report);
            foreach (string expected in new[] { "B00002", "山田", "23.5", "line one", "line two", "1 3.0 0.5", "2 2.0 0.0", "3 3.0 0.5" })
            {
                Assert.Contains(expected, text);
            }
            Assert.DoesNotContain("4 2.0", text);
            Ui.Click(form, "btnClose");
        }

        [Fact]
        public void StopEndsTheRunAndStillWritesTheReport()
        {
            SolviDexStartForm start = Ui.FreshStart();
            SolviDexInspectionForm form = OpenInspection(start, "COM3", WritePattern("1.0,0.0\n"), 1000);
            Ui.Click(form, "btnStart");
            // Stopping only after two passes lets the report's second row show that a stopped run
            // still writes its passes.
            Ui.WaitUntil(() => Ui.Get<Label>(form, "lblTimes").Text == "2", 60);
            Ui.Click(form, "btnStop");
            Ui.WaitUntil(() => Ui.Get<Button>(form, "btnStart").Enabled, 60);
            Assert.Contains("2 1.0 0.0", PdfText.Read(Reports(start).Single()));
        }

        [Fact]
        public void StepTheKitEndsAbnormallyIsReportedAndEndsTheRun()
        {
            SolviDexStartForm start = Ui.FreshStart();
            DISPENSE_DATA pattern = new DISPENSE_DATA();
            pattern.Init();
            // 1200.0 µL is more than the 1000 µL a fresh kit tip holds, so the kit answers the
            // volume command with an abnormal end instead of a finished step.
            Assert.Null(pattern.LoadData(WritePattern("1200.0,0.0\n")));
            SerialPort port = new SerialPort("COM4") { ReadTimeout = 3000, WriteTimeout = 1000 };
            port.Open();
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            List<DispenserDefine.ProgRepKind> reports = new List<DispenserDefine.ProgRepKind>();
            worker.ProgressChanged += (s, e) => reports.Add((DispenserDefine.ProgRepKind)e.ProgressPercentage);
            TextBox remarks = new TextBox();

            DispenserCtrl ctrl = new DispenserCtrl();
            ctrl.SetSerialPort(ref port);
            // The kit must answer on this port before anything else is set up, or the rest of the
            // test would run against silence.
            Assert.True(ctrl.CheckResponse());
            ctrl.Initialize(3);
            ctrl.SetBackgroundWorker(ref worker);
            ctrl.SetDispensePat(ref pattern);
            ctrl.SetPathList(start.m_DataPathList);
            ctrl.SetBikouText(ref remarks);
            ctrl.SetObsanixMaxValue(20000);
            ctrl.SetInspectionHeaderData("", 10, 10, "", "", "B00002", "", "");
            ctrl.DispenseStart();
            Assert.True(ctrl.DispensePatternLoop());
            ctrl.DispenseEnd();
            port.Close();

            // The abnormal end reaches the worker as exactly one Error report, and no report file
            // is written for that run.
            Assert.Equal(DispenserDefine.ProgRepKind.Error, Assert.Single(reports));
            Assert.Empty(Reports(start));
        }
    }
}
