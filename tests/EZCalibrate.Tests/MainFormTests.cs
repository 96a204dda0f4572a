/*
 * Drives MainForm over the Forecourt.csv and Charts folder found in the test's base directory.
 * Find and Texts reach the designer's controls by name. Setting SelectedIndex fires the form's
 * handlers and clicking runs btnCalibrate_Click, so each assertion sees what the user would see.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EZCalibrate.Tests
{
    /// <summary>
    /// MainForm as Program creates it, over the stand-in's Forecourt.csv and the Charts folder that
    /// the build copies beside the tests.
    /// </summary>
    public class MainFormTests
    {
        private static T Find<T>(Form Owner, string Name) where T : Control
        {
            // Controls.Find searches child controls too. Indexing [0] throws if no control has
            // that name.
            return (T)Owner.Controls.Find(Name, true)[0];
        }

        private static string[] Texts(ListBox List)
        {
            return List.Items.Cast<object>().Select(Item => Item.ToString()).ToArray();
        }

        [Fact]
        public void ListsTanksAndValidChartsAndShowsAChart()
        {
            string Invalid = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Charts", "NoManufacturer.csv");
            // The file is written before the form is built so the constructor scans it, and it is
            // deleted in finally so other tests never see it.
            File.WriteAllText(Invalid, "Name,T3\nVolume,2000\nDiameter,1.0\n10,100\n20,300\n");

            try
            {
                using (MainForm Main = new MainForm())
                {
                    Assert.Equal(new[] { "1 - Tank 1 (Unleaded)", "2 - Tank 2 (Diesel)", "3 - Tank 3 (Premium)" }, Texts(Find<ListBox>(Main, "lbTanks")));
                    // Only one chart is listed, because the file without a manufacturer fails
                    // IsValid.
                    Assert.Equal(new[] { "Sample Tanks - Horizontal 2000 L" }, Texts(Find<ListBox>(Main, "lbTankTypes")));

                    Find<ListBox>(Main, "lbTankTypes").SelectedIndex = 0;
                    DataGridView Chart = Find<DataGridView>(Main, "dgChart");
                    // This chart gives 21 rows, and the last row holds the full 2000.
                    Assert.Equal(21, Chart.Rows.Count);
                    Assert.Equal(2000.0, Chart.Rows[20].Cells[1].Value);
                }
            }
            finally
            {
                File.Delete(Invalid);
            }
        }

        [Fact]
        public void CalibrateWritesTheChartIntoTheTank()
        {
            using (MainForm Main = new MainForm())
            {
                Main.Show();
                ListBox Tanks = Find<ListBox>(Main, "lbTanks");
                ListBox TankTypes = Find<ListBox>(Main, "lbTankTypes");
                DataGridView Chart = Find<DataGridView>(Main, "dgChart");

                Tanks.SelectedIndex = 1;
                // The tank at index 1 has no chart in the controller yet, so no rows are shown.
                Assert.Equal(0, Chart.Rows.Count);

                TankTypes.SelectedIndex = 0;
                CTankTypeItem TankType = (CTankTypeItem)TankTypes.SelectedItem;
                // The click writes the chart, reloads the tanks and reselects index 1, which
                // redraws the grid from the controller.
                Find<Button>(Main, "btnCalibrate").PerformClick();

                TankItem Tank = (TankItem)Tanks.SelectedItem;
                Assert.Equal(Tank._elements, Chart.Rows.Count);

                for (int i = 0; i < Tank._elements; i++)
                {
                    Assert.Equal(TankType._table[i]._volume, Chart.Rows[i].Cells[1].Value);
                    // Levels are i × step in floating point, so they are compared to nine decimal
                    // places.
                    Assert.Equal(i * Tank._stepSize, (double)Chart.Rows[i].Cells[0].Value, 9);
                }
            }
        }
    }
}
