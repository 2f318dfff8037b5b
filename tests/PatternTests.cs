/*
 * Checks that DISPENSE_DATA writes and reads pattern files, and that the pattern registration
 * dialog turns grid text into pattern steps. Step values are stored as integers in tenths and
 * written to the file as decimals, so 125 and 5 become the line "12.5,0.5". A malformed or missing
 * file is reported by a message string and leaves the loaded data as it was.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolviDex.Properties;
using Xunit;

namespace SolviDex.Tests
{
    public class PatternTests
    {
        /// <summary>
        /// Tests build on Init's defaults, such as mode -1 for steps that hold no data.
        /// </summary>
        private static DISPENSE_DATA NewData()
        {
            DISPENSE_DATA data = new DISPENSE_DATA();
            data.Init();
            return data;
        }

        [Fact]
        public void PatternFileRoundTripKeepsTheSteps()
        {
            DISPENSE_DATA made = NewData();
            // Each pair is a value and a suck-back in tenths; { 125, 5 } is expected to appear as
            // the file line "12.5,0.5".
            int[,] steps = { { 125, 5 }, { 30, 0 }, { 1000, 20 } };
            for (int i = 0; i < 3; i++)
            {
                made.InspectionData[i].nMode = 0;
                made.InspectionData[i].nValue = steps[i, 0];
                made.InspectionData[i].nSuckBackVal = steps[i, 1];
            }
            made.InspectionHeader.nRegistNumber = 3;
            string path = Path.GetTempFileName();
            Assert.True(made.SaveData(path));
            Assert.Equal("12.5,0.5", File.ReadAllLines(path)[0]);

            DISPENSE_DATA loaded = NewData();
            // The worker name set here must read back as "", so LoadData resets the header instead
            // of merging into it. A null return means success.
            loaded.InspectionHeader.strWorkerName = "previous";
            Assert.Null(loaded.LoadData(path));
            Assert.Equal(3, loaded.InspectionHeader.nRegistNumber);
            Assert.Equal("", loaded.InspectionHeader.strWorkerName);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(0, loaded.InspectionData[i].nMode);
                Assert.Equal(steps[i, 0], loaded.InspectionData[i].nValue);
                Assert.Equal(steps[i, 1], loaded.InspectionData[i].nSuckBackVal);
            }
            // The step after the last loaded one keeps Init's mode of -1.
            Assert.Equal(-1, loaded.InspectionData[3].nMode);
        }

        [Fact]
        public void PatternRegistrationTakesTheStepsTypedInTheGrid()
        {
            SolviDexStartForm start = Ui.FreshStart();
            Ui.WithModal(() => Ui.Call(start, "btnPatternRegist_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.Equal(Resources.ids_TitleObsanixPatternRegist, dialog.Text);
                Assert.True(Ui.Get<Button>(dialog, "btnSave").Visible);
                DataGridView grid = Ui.Get<DataGridView>(dialog, "dataGridPattern");
                foreach (string[] step in new[] { new[] { "12.5", "0.5" }, new[] { "3", "0" } })
                {
                    // Only cells 1 and 2 are typed; the dialog fills the step number in column 0
                    // itself, so the second row reads "2".
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells[1].Value = step[0];
                    row.Cells[2].Value = step[1];
                }
                Assert.Equal("2", grid.Rows[1].Cells[0].Value);
                // GetPattern is private and returns whether every typed cell parses; text such as
                // "3 ul" makes it return false.
                MethodInfo getPattern = dialog.GetType().GetMethod("GetPattern", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal(true, getPattern.Invoke(dialog, null));
                grid.Rows[1].Cells[1].Value = "3 ul";
                Assert.Equal(false, getPattern.Invoke(dialog, null));
                Ui.Click(dialog, "btnClose");
            });
            // the window works on the start form's pattern steps
            Assert.Equal(125, start.m_DispenseMakeData.InspectionData[0].nValue);
            Assert.Equal(30, start.m_DispenseMakeData.InspectionData[1].nValue);
            Assert.Equal(0, start.m_DispenseMakeData.InspectionData[1].nSuckBackVal);
        }

        /// <summary>
        /// The three cases are a line with one field, a field that is not a number, and 1002 lines.
        /// </summary>
        [Theory]
        [InlineData("1.0,0.5\n2.0\n")]
        [InlineData("1.0,0.5\nabc,1\n")]
        [InlineData("many")]
        public void MalformedPatternFileIsRefusedAndNothingLoaded(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text == "many" ? string.Concat(System.Linq.Enumerable.Repeat("1.0,0.0\n", 1002)) : text);
            DISPENSE_DATA data = NewData();
            data.InspectionHeader.nRegistNumber = 7;
            Assert.Equal(Resources.ids_InvalidFile, data.LoadData(path));
            // The count of 7 set before loading survives, so a refused file loads nothing.
            Assert.Equal(7, data.InspectionHeader.nRegistNumber);
            // A file that does not exist gives ids_FailOpenFile, not ids_InvalidFile.
            Assert.Equal(Resources.ids_FailOpenFile, data.LoadData(path + ".missing"));
        }
    }
}
