// Stand-in for the site's forecourt controller, the device that holds the tanks, their gauge
// readings and their charts; the device is not rebuilt here. It reads the tanks from a
// comma-separated file and keeps the charts written to it in memory only.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace EZCalibrate
{
    /// <summary>
    /// One tank a line, the fields in the order of TankItem's constructor, numbers with a dot.
    /// </summary>
    public class Forecourt
    {
        private List<string[]> _tanks = new List<string[]>();
        private Dictionary<int, double[]> _charts = new Dictionary<int, double[]>();

        public Forecourt(string FileName)
        {
            foreach (string Line in File.ReadAllLines(FileName))
            {
                if (Line.Trim().Length > 0)
                {
                    _tanks.Add(Line.Split(','));
                }
            }
        }

        public int GetTanksCount()
        {
            return _tanks.Count;
        }

        public void GetTank(int Index, out int ID, out int Number, out string Name, out int GradeID, out string GradeName, out string GradeShortName, out short Type, out double Diameter, out double Capacity, out double Offset, out double StepSize, out double Volume, out double Level, out double Temperature, out short State)
        {
            string[] Fields = _tanks[Index];
            CultureInfo Culture = CultureInfo.InvariantCulture;

            ID = int.Parse(Fields[0], Culture);
            Number = int.Parse(Fields[1], Culture);
            Name = Fields[2].Trim();
            GradeID = int.Parse(Fields[3], Culture);
            GradeName = Fields[4].Trim();
            GradeShortName = Fields[5].Trim();
            Type = short.Parse(Fields[6], Culture);
            Diameter = double.Parse(Fields[7], Culture);
            Capacity = double.Parse(Fields[8], Culture);
            Offset = double.Parse(Fields[9], Culture);
            StepSize = double.Parse(Fields[10], Culture);
            Volume = double.Parse(Fields[11], Culture);
            Level = double.Parse(Fields[12], Culture);
            Temperature = double.Parse(Fields[13], Culture);
            State = short.Parse(Fields[14], Culture);
        }

        /// <summary>
        /// The volumes last written for the tank, one a row from level 0; empty when none was.
        /// </summary>
        public double[] GetTankChart(int ID)
        {
            double[] Volumes;

            return _charts.TryGetValue(ID, out Volumes) ? Volumes : new double[0];
        }

        public void SetTankChart(int ID, double Diameter, double Capacity, double StepSize, double[] Volumes)
        {
            foreach (string[] Fields in _tanks)
            {
                if (int.Parse(Fields[0], CultureInfo.InvariantCulture) == ID)
                {
                    Fields[7] = Diameter.ToString("R", CultureInfo.InvariantCulture);
                    Fields[8] = Capacity.ToString("R", CultureInfo.InvariantCulture);
                    Fields[10] = StepSize.ToString("R", CultureInfo.InvariantCulture);
                    _charts[ID] = Volumes;
                }
            }
        }
    }
}
