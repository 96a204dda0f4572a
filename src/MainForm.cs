/*
 * Lists the site's tanks from the forecourt controller and the valid chart files beside the
 * program, and writes a chart into a tank. The constructor builds one Forecourt and then fills
 * both lists. Each list's selection handler draws a chart through the shared ShowChart. A tank's
 * chart is rebuilt from the controller's volume array, while a tank type's chart comes straight
 * from its file. Calibrate needs a selection in both lists; it writes the chart and then reloads
 * and reselects the tank, so the grid shows what the controller now holds.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EZCalibrate
{
    /// <summary>
    /// Lists the site's tanks from the forecourt controller and the valid tank types from the Charts
    /// folder, shows either chart and writes a tank type's chart into a tank.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Used by LoadTanks, by the chart read on tank selection and by the write in
        /// btnCalibrate_Click.
        /// </summary>
        private Forecourt _forecourt;

        public MainForm()
        {
            InitializeComponent();

            // This must come before LoadTanks, which reads from it.
            _forecourt = new Forecourt(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Forecourt.csv"));
            LoadTanks();

            // Directory.GetFiles throws if the Charts folder is missing. Files that fail IsValid
            // are skipped without any message.
            foreach (string FileName in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Charts"), "*.csv"))
            {
                CTankTypeItem TankType = new CTankTypeItem(FileName);

                if (TankType.IsValid())
                {
                    lbTankTypes.Items.Add(TankType);
                }
            }
        }

        /// <summary>
        /// Reads the tanks and their gauge readings from the forecourt controller into lbTanks.
        /// </summary>
        private void LoadTanks()
        {
            lbTanks.Items.Clear();

            for (int i = 0; i < _forecourt.GetTanksCount(); i++)
            {
                int ID, Number, GradeID;
                string Name, GradeName, GradeShortName;
                short Type, State;
                double Diameter, Capacity, Offset, StepSize, Volume, Level, Temperature;

                // The tank is fetched by its position i, not by its ID.
                _forecourt.GetTank(i, out ID, out Number, out Name, out GradeID, out GradeName, out GradeShortName, out Type, out Diameter, out Capacity, out Offset, out StepSize, out Volume, out Level, out Temperature, out State);
                lbTanks.Items.Add(new TankItem(ID, Number, Name, GradeID, GradeName, GradeShortName, Type, Diameter, Capacity, Offset, StepSize, Volume, Level, Temperature, State));
            }
        }

        /// <summary>
        /// Shows the first _elements slots of a chart's table; a null slot adds no row.
        /// </summary>
        private void ShowChart(CTankTypeItem Chart)
        {
            dgChart.Rows.Clear();

            // Null slots are skipped, so the grid can end up with fewer than _elements rows, or
            // none at all.
            for (int i = 0; i < Chart._elements; i++)
            {
                if (Chart._table[i] != null)
                {
                    dgChart.Rows.Add(Chart._table[i]._level, Chart._table[i]._volume, Chart._table[i]._delta);
                }
            }
        }

        private void lbTankTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTankTypeItem TankType = lbTankTypes.SelectedItem as CTankTypeItem;

            // SelectedItem is null when the selection is cleared, so there is nothing to draw.
            if (TankType != null)
            {
                ShowChart(TankType);
            }
        }

        private void lbTanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            TankItem Tank = lbTanks.SelectedItem as TankItem;

            if (Tank == null)
            {
                return;
            }

            lblTank.Text = "Level: " + Tank._gaugeLevel + "   Volume: " + Tank._gaugeVolume + "   Temperature: " + Tank._gaugeTemperature;

            // The chart as the controller holds it: slot i is at level i x _stepSize.
            CTankTypeItem Chart = new CTankTypeItem("", "", Tank._name, Tank._diameter, Tank._capacity, Tank._elements, Tank._stepSize);
            double[] Volumes = _forecourt.GetTankChart(Tank._ID);

            // Math.Min keeps the loop inside both arrays. If the controller returns fewer volumes
            // than _elements, the later slots stay null and ShowChart leaves them out. For
            // example, with a step of 0.1, slot 3 gets level 0.3.
            for (int i = 0; i < Math.Min(Chart._elements, Volumes.Length); i++)
            {
                Chart._table[i] = new CTankTableElement(i * Tank._stepSize, Volumes[i]);

                // Slot 0 has no slot before it, so it keeps the delta the element constructor gave
                // it.
                if (i > 0)
                {
                    Chart._table[i]._delta = Volumes[i] - Volumes[i - 1];
                }
            }

            ShowChart(Chart);
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            TankItem Tank = lbTanks.SelectedItem as TankItem;
            CTankTypeItem TankType = lbTankTypes.SelectedItem as CTankTypeItem;

            if (Tank == null || TankType == null)
            {
                return;
            }

            double[] Volumes = new double[TankType._elements];

            for (int i = 0; i < TankType._elements; i++)
            {
                // Volumes go in slot order, so index i stands for level i × _stepSize.
                Volumes[i] = TankType._table[i]._volume;
            }

            _forecourt.SetTankChart(Tank._ID, TankType._diameter, TankType._volume, TankType._stepSize, Volumes);

            // LoadTanks clears the list and drops the selection. Setting the index back fires
            // lbTanks_SelectedIndexChanged, which reads the tank again and redraws its chart from
            // the controller.
            int Index = lbTanks.SelectedIndex;
            LoadTanks();
            lbTanks.SelectedIndex = Index;
        }
    }
}
