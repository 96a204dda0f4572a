/*
 * Tests the chart loader by writing CSV text to a temporary file and building a CTankTypeItem from
 * it. They check the header fields, the padded table and IsValid.
 */
using System.IO;
using Xunit;

namespace EZCalibrate.Tests
{
    /// <summary>
    /// The chart loader, through new CTankTypeItem(FileName) as MainForm calls it.
    /// </summary>
    public class CTankTypeItemTests
    {
        /// <summary>
        /// The file is deleted as soon as the constructor returns, so the constructor must read
        /// everything it needs before then.
        /// </summary>
        private static CTankTypeItem Load(string Text)
        {
            string FileName = Path.GetTempFileName();
            File.WriteAllText(FileName, Text);

            try
            {
                return new CTankTypeItem(FileName);
            }
            finally
            {
                File.Delete(FileName);
            }
        }

        [Fact]
        public void LoadsHeaderAndRowsThenPadsToDiameter()
        {
            // The lines "Level,Volume" and "not,numbers" are data rows that do not parse as
            // numbers, and the loader skips them. The keys "name", "diameter" and "Volume (L)" are
            // still matched.
            CTankTypeItem Item = Load("Manufacturer,Acme\nname,T1\nVolume (L),1000\ndiameter,0.6\nLevel,Volume\n10,100\nnot,numbers\n20,250\n30,450\n");

            Assert.Equal("Acme - T1", Item.ToString());
            Assert.Equal(1000.0, Item._volume);
            Assert.Equal(0.6, Item._diameter);
            Assert.Equal(0.1, Item._stepSize);
            // Seven slots cover levels 0 to 0.6 in steps of 0.1. Slot 0 is 0, slots 1 to 3 hold
            // the file's rows, and slots 4 to 6 are padded with the capacity of 1000 and a delta
            // of 0.
            Assert.Equal(7, Item._elements);

            double[] Levels = { 0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 };
            double[] Volumes = { 0.0, 100.0, 250.0, 450.0, 1000.0, 1000.0, 1000.0 };
            double[] Deltas = { 0.0, 100.0, 150.0, 200.0, 0.0, 0.0, 0.0 };

            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(Levels[i], Item._table[i]._level, 9);
                Assert.Equal(Volumes[i], Item._table[i]._volume);
                Assert.Equal(Deltas[i], Item._table[i]._delta);
            }

            // Valid in every other way, but seven rows are under ten.
            Assert.False(Item.IsValid());
        }

        [Fact]
        public void IsValidNeedsAManufacturer()
        {
            string Rows = "Name,T2\nVolume,2000\nDiameter,1.0\n10,100\n20,300\n";

            Assert.True(Load("Manufacturer,Acme\n" + Rows).IsValid());
            Assert.False(Load(Rows).IsValid());
        }

        [Fact]
        public void LoadCSVFileFailsForAMissingFile()
        {
            string FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            // A missing file makes LoadCSVFile return false, and neither it nor the constructor
            // throws.
            Assert.False(new CTankTypeItem(FileName).LoadCSVFile(FileName));
        }
    }
}
