/*
 * Loads a tank model's calibration data from a two-column CSV file into a table of level/volume
 * rows, with key lines for manufacturer, name, volume and diameter. The file constructor runs
 * LoadCSVFile directly, while the other constructor only sets fields and allocates an empty table.
 * Loading sets _elements and _stepSize as rows arrive, then pads the table with full-volume rows
 * up to the diameter. IsValid checks the resulting fields against minimum values.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace EZCalibrate
{
    public class CTankTypeItem
    {
        /// <summary>
        /// Only indices below _elements are filled; after loading, index 0 holds the zero-level,
        /// zero-volume row.
        /// </summary>
        public CTankTableElement[] _table;
        public string _fileName { get; set; }
        public string _name { get; set; }
        public string _manufacturer { get; set; }
        public double _diameter { get; set; }
        public double _volume { get; set; }
        public int _elements { get; set; }
        public double _stepSize { get; set; }

        public override string ToString()
        {
            return(_manufacturer + " - " + _name);
        }

        private void Debug(string Log)
        {
            MessageBox.Show(Log, "Debug - ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public CTankTypeItem(string FileName)
        {
            _fileName = FileName;
            LoadCSVFile(FileName);
        }

        /// <summary>
        /// Requires both names, a volume of at least 500, a diameter of at least 0.5, a positive
        /// step and at least 10 rows, counting the zero row and any padding rows.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(_manufacturer) && !string.IsNullOrEmpty(_name) && _volume >= 500.0 && _diameter >= 0.5 && _stepSize > 0.0 && _elements >= 10;
        }

        public bool LoadCSVFile(string FileName)
        {
            string Line;
            CultureInfo provider = new CultureInfo("en-US");
            double value, LevelStep, Height;

            // A missing file returns false before _table is allocated, so the table keeps its
            // previous value, which is null when this is called from the constructor.
            if (!File.Exists(FileName))
            {
                return false;
            }

            // Capacity is fixed: a file needing more than 1000 rows, padding included, throws an
            // index error that the catch reports and turns into false.
            _table = new CTankTableElement[1000];
            _table[0] = new CTankTableElement(0.0, 0.0);
            _elements = 1;

            try
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(FileName), Encoding.UTF8, true, 128))
                {
                    while ((Line = sr.ReadLine()) != null)
                    {
                        //Read Left Pair
                        string LeftPair = "";
                        // Splits at the first comma; with no comma the whole line becomes LeftPair
                        // and RightPair stays empty, and text after a second comma is ignored.
                        int j = 0;
                        while (j < Line.Length && Line[j] != '\n' && Line[j] != '\r' && Line[j] != ',')
                        {
                            LeftPair = LeftPair + Line[j];
                            j++;
                        }
                        LeftPair = LeftPair.Trim();

                        //Read Right Pair
                        string RightPair = "";
                        j++;
                        while (j < Line.Length && Line[j] != '\n' && Line[j] != '\r' && Line[j] != ',')
                        {
                            RightPair = RightPair + Line[j];
                            j++;
                        }
                        RightPair = RightPair.Trim();

                        // Keys match by case-insensitive prefix, so "Name" or "NAMES" both match;
                        // a "LEVEL..." line is taken as the column header and skipped.
                        if (LeftPair.Length >= 12 && LeftPair.ToUpper().Substring(0, 12) == "MANUFACTURER")
                        {
                            _manufacturer = RightPair;
                        }
                        else if (LeftPair.Length >= 4 && LeftPair.ToUpper().Substring(0, 4) == "NAME")
                        {
                            _name = RightPair;
                        }
                        else if (LeftPair.Length >= 6 && LeftPair.ToUpper().Substring(0, 6) == "VOLUME")
                        {
                            value = 0.0;

                            if (double.TryParse(RightPair, NumberStyles.Any, provider, out value))
                            {
                                _volume = value;
                            }
                        }
                        else if (LeftPair.Length >= 8 && LeftPair.ToUpper().Substring(0, 8) == "DIAMETER")
                        {
                            value = 0.0;

                            if (double.TryParse(RightPair, NumberStyles.Any, provider, out value))
                            {
                                _diameter = value;
                            }
                        }
                        else if (LeftPair.Length >= 5 && LeftPair.ToUpper().Substring(0, 5) == "LEVEL")
                        {
                            continue;
                        }
                        else
                        {
                            double Level = 0.0, Volume = 0.0;

                            // A line whose two fields do not both parse as numbers is skipped
                            // without notice.
                            if (double.TryParse(LeftPair, NumberStyles.Any, provider, out Level) && double.TryParse(RightPair, NumberStyles.Any, provider, out Volume))
                            {
                                // Levels are divided by 100, so the row "150,2300" stores level
                                // 1.5 with volume 2300.
                                _table[_elements] = new CTankTableElement(Level / 100.0, Volume);
                                _elements++;

                                // Always true after the increment; the delta is the volume gain
                                // over the previous row, measured from the zero row for the first
                                // data row.
                                if (_elements >= 2)
                                {
                                    LevelStep = Math.Round(_table[_elements - 1]._level - _table[_elements - 2]._level, 3);
                                    _table[_elements - 1]._delta = _table[_elements - 1]._volume - _table[_elements - 2]._volume;

                                    // The step comes once from the first two data rows: levels 0.1
                                    // and 0.2 give 0.1, rounded to three decimals.
                                    if (_elements == 3)
                                    {
                                        _stepSize = LevelStep;
                                    }
                                }
                            }
                        }
                    }

                    //Check whether table levels have reached max dimmeter
                    while (_table[_elements - 1]._level < _diameter)
                    {
                        // Appends rows one step apart at the full _volume until the last level
                        // reaches _diameter; last level 1.8, step 0.1 and diameter 2.0 add rows at
                        // about 1.9 and 2.0, each with a delta of 0.
                        Height = _table[_elements - 1]._level + _stepSize;

                        _table[_elements] = new CTankTableElement(Height, _volume);
                        _elements++;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
            }

            return false;
        }

        public CTankTypeItem(string FileName, string Manufacturer, string Name, double Diameter, double Volume, int Elements, double StepSize)
        {
            _fileName = FileName;
            _manufacturer = Manufacturer;
            _name = Name;
            _diameter = Diameter;
            _volume = Volume;
            _elements = Elements;
            _stepSize = StepSize;
            // Entries are left null; no file is read here.
            _table = new CTankTableElement[Elements];
        }
    }
}
