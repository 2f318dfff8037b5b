using System.IO;
using SolviDex.Properties;
using Xunit;

namespace SolviDex.Tests
{
    public class PatternTests
    {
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
            Assert.Equal(-1, loaded.InspectionData[3].nMode);
        }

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
            Assert.Equal(7, data.InspectionHeader.nRegistNumber);
            Assert.Equal(Resources.ids_FailOpenFile, data.LoadData(path + ".missing"));
        }
    }
}
