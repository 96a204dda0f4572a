/*
 * One row of a calibration table: a level paired with a volume, plus the volume change from the
 * previous row, which starts at zero.
 */
namespace EZCalibrate
{
    public class CTankTableElement
    {
        public double _level { get; set; }
        public double _volume { get; set; }
        public double _delta { get; set; }

        public CTankTableElement(double Level, double Volume)
        {
            _level = Level;
            _volume = Volume;
            _delta = 0;
        }

        public CTankTableElement()
        {
            _level = 0;
            _volume = 0;
            _delta = 0;
        }
    }
}
