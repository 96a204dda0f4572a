/*
 * Holds one tank's configuration and its gauge volume, level and temperature, with grade,
 * dimensions, capacity, offset, step size and state, all set by the constructor. The row count of
 * its calibration table is derived from diameter and step size rather than passed in.
 */
using System;

namespace EZCalibrate
{
    public class TankItem
    {
        public string _name { get; set; }
        public int _ID { get; set; }
        public int _number { get; set; }
        public int _gradeID { get; set; }
        public short _type { get; set; }
        public short _state { get; set; }
        public string _gradeName { get; set; }
        public string _gradeShortName { get; set; }
        public double _gaugeVolume { get; set; }
        public double _gaugeTemperature { get; set; }
        public double _gaugeLevel { get; set; }
        public double _diameter { get; set; }
        public double _capacity { get; set; }
        public double _offset { get; set; }
        public double _stepSize { get; set; }
        public int _elements { get; set; }

        public TankItem(int ID, int Number, string Name, int GradeID, string GradeName, string GradeShortName, short Type, double Diameter, double Capacity, double Offset, double StepSize, double Volume, double Level, double Temperature, short State)
        {
            _ID = ID;
            _number = Number;
            _name = Name;
            _gradeID = GradeID;
            _gradeName = GradeName;
            _gradeShortName = GradeShortName;
            _diameter = Diameter;
            _capacity = Capacity;
            _offset = Offset;
            _stepSize = StepSize;
            _gaugeVolume = Volume;
            _gaugeLevel = Level;
            _gaugeTemperature = Temperature;
            _type = Type;
            _state = State;
            // Adding 1.5 before truncating rounds Diameter/StepSize to the nearest whole number
            // and adds one row for level zero; diameter 2.0 with step 0.1 gives 20 + 1.5 = 21.5,
            // so 21 rows cover levels 0 to 2.0.
            _elements = (int)((Diameter / StepSize) + 1.5);
        }


        public override string ToString()
        {
            return (_number.ToString() + " - " + _name + " (" + _gradeName + ")");
        }
    }
}
