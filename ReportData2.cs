/*
 * Holds one report row as ten name and value string pairs, numbered 1 to 10 in the properties.
 * SetValue fills a pair by zero-based index and replaces null or empty text with a single space.
 * Setting a property directly stores the value unchanged. Get returns a new empty list for callers
 * to fill.
 */
using BELTEDEX.Common;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using System.Collections.Generic;

namespace BELTEDEX
{
    /// <summary>
    /// The properties read and write the private fields directly, with no checks.
    /// </summary>
    public class ReportData2
    {
        /// <summary>
        /// Value slots. A slot stays null until it is set, and SetValue never stores null or an
        /// empty string in one.
        /// </summary>
        private string _data1;
        private string _data2;
        private string _data3;
        private string _data4;
        private string _data5;
        private string _data6;
        private string _data7;
        private string _data8;
        private string _data9;
        private string _data10;
        /// <summary>
        /// Name slots, paired by number with the value slots above.
        /// </summary>
        private string _ParamName1;
        private string _ParamName2;
        private string _ParamName3;
        private string _ParamName4;
        private string _ParamName5;
        private string _ParamName6;
        private string _ParamName7;
        private string _ParamName8;
        private string _ParamName9;
        private string _ParamName10;

        /// <summary>
        /// Returns a new empty list on each call; no rows are loaded here.
        /// </summary>
        public static List<ReportData2> Get()
        {
            return new List<ReportData2>();
        }

        /// <summary>
        /// Paired with ParamName1 and filled by SetValue index 0. A direct set skips the
        /// substitution of a space for blank text.
        /// </summary>
        public string data1
        {
            set
            {
                this._data1 = value;
            }
            get
            {
                return _data1;
            }
        }

        public string data2
        {
            set
            {
                this._data2 = value;
            }
            get
            {
                return _data2;
            }
        }

        public string data3
        {
            set
            {
                this._data3 = value;
            }
            get
            {
                return _data3;
            }
        }

        public string data4
        {
            set
            {
                this._data4 = value;
            }
            get
            {
                return _data4;
            }
        }

        public string data5
        {
            set
            {
                this._data5 = value;
            }
            get
            {
                return _data5;
            }
        }

        public string data6
        {
            set
            {
                this._data6 = value;
            }
            get
            {
                return _data6;
            }
        }

        /// <summary>
        /// Paired with ParamName7 and filled by SetValue index 6.
        /// </summary>
        public string data7
        {
            set
            {
                this._data7 = value;
            }
            get
            {
                return _data7;
            }
        }

        public string data8
        {
            set
            {
                this._data8 = value;
            }
            get
            {
                return _data8;
            }
        }

        public string data9
        {
            set
            {
                this._data9 = value;
            }
            get
            {
                return _data9;
            }
        }

        /// <summary>
        /// Last value slot, filled by SetValue index 9.
        /// </summary>
        public string data10
        {
            set
            {
                this._data10 = value;
            }
            get
            {
                return _data10;
            }
        }

        /// <summary>
        /// Direct assignment can leave a name null or empty, which SetValue does not allow.
        /// </summary>
        public string ParamName1
        {
            set
            {
                this._ParamName1 = value;
            }
            get
            {
                return _ParamName1;
            }
        }

        public string ParamName2
        {
            set
            {
                this._ParamName2 = value;
            }
            get
            {
                return _ParamName2;
            }
        }

        public string ParamName3
        {
            set
            {
                this._ParamName3 = value;
            }
            get
            {
                return _ParamName3;
            }
        }

        public string ParamName4
        {
            set
            {
                this._ParamName4 = value;
            }
            get
            {
                return _ParamName4;
            }
        }

        public string ParamName5
        {
            set
            {
                this._ParamName5 = value;
            }
            get
            {
                return _ParamName5;
            }
        }

        public string ParamName6
        {
            set
            {
                this._ParamName6 = value;
            }
            get
            {
                return _ParamName6;
            }
        }

        public string ParamName7
        {
            set
            {
                this._ParamName7 = value;
            }
            get
            {
                return _ParamName7;
            }
        }

        public string ParamName8
        {
            set
            {
                this._ParamName8 = value;
            }
            get
            {
                return _ParamName8;
            }
        }

        public string ParamName9
        {
            set
            {
                this._ParamName9 = value;
            }
            get
            {
                return _ParamName9;
            }
        }

        /// <summary>
        /// Last name slot, set together with data10 at index 9.
        /// </summary>
        public string ParamName10
        {
            set
            {
                this._ParamName10 = value;
            }
            get
            {
                return _ParamName10;
            }
        }

        /// <summary>
        /// Writes name and value into the pair at index. For example, SetValue(2, "", "5.1") gives
        /// ParamName3 " " and data3 "5.1". A string made only of spaces passes through unchanged,
        /// since only null or empty text is replaced.
        /// </summary>
        public void SetValue(int index, string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = " ";
            }
            // Value gets the same substitution independently of name, so one can be blank while
            // the other is not.
            if (string.IsNullOrEmpty(value))
            {
                value = " ";
            }
            // The slot number is the index plus 1, so index 0 maps to slot 1.
            switch (index)
            {
                // Both halves of a pair are always written together, so a call cannot change a
                // name without also overwriting its value.
                case 0:
                    ParamName1 = name;
                    this.data1 = value;
                    break;
                case 1:
                    ParamName2 = name;
                    this.data2 = value;
                    break;
                case 2:
                    ParamName3 = name;
                    this.data3 = value;
                    break;
                case 3:
                    ParamName4 = name;
                    this.data4 = value;
                    break;
                case 4:
                    ParamName5 = name;
                    this.data5 = value;
                    break;
                case 5:
                    ParamName6 = name;
                    this.data6 = value;
                    break;
                case 6:
                    ParamName7 = name;
                    this.data7 = value;
                    break;
                case 7:
                    ParamName8 = name;
                    this.data8 = value;
                    break;
                case 8:
                    ParamName9 = name;
                    this.data9 = value;
                    break;
                // Slot 10 is the highest reachable slot; a wider row needs a new field pair, a new
                // property pair and a new case here.
                case 9:
                    ParamName10 = name;
                    this.data10 = value;
                    break;
                // An index below 0 or above 9 changes nothing and raises no error.
                default:
                    break;
            }
        }
    }
}
