/*
 * Holds up to twenty name and value pairs for one report row, each pair stored in ParamNameN and
 * dataN with N from 1 to 20. SetValue fills a pair by zero-based index and replaces null or empty
 * input with a single space. Indexes outside 0 to 19 are ignored. Get returns a new, empty list on
 * each call, so rows come only from code that builds them.
 */
using System.Collections.Generic;

namespace BELTEDEX
{
    public class ReportData
    {
        /// <summary>
        /// 获取ReportData
        /// </summary>
        /// <returns></returns>
        public static List<ReportData> Get()
        {
            // Each call gives a fresh empty list; nothing is loaded or cached.
            return new List<ReportData>();
        }

        /// <summary>
        /// Backing field for data1. It stays null until data1 or SetValue with index 0 sets it,
        /// since no constructor or initializer assigns it.
        /// </summary>
        private string _data1;
        /// <summary>
        /// Value of pair 1. data1 to data20 hold the values and pair by number with ParamName1 to
        /// ParamName20.
        /// </summary>
        public string data1
        {
            // Setting a property directly skips the space substitution that SetValue does, so null
            // or empty can be stored this way.
            set { _data1 = value; }
            // Returns the stored value as it is, or null if it was never set.
            get { return _data1; }
        }

        private string _data2;
        public string data2
        {
            set { _data2 = value; }
            get { return _data2; }
        }

        private string _data3;
        public string data3
        {
            set { _data3 = value; }
            get { return _data3; }
        }

        private string _data4;
        public string data4
        {
            set { _data4 = value; }
            get { return _data4; }
        }

        private string _data5;
        public string data5
        {
            set { _data5 = value; }
            get { return _data5; }
        }

        private string _data6;
        public string data6
        {
            set { _data6 = value; }
            get { return _data6; }
        }

        private string _data7;
        public string data7
        {
            set { _data7 = value; }
            get { return _data7; }
        }

        private string _data8;
        public string data8
        {
            set { _data8 = value; }
            get { return _data8; }
        }

        private string _data9;
        public string data9
        {
            set { _data9 = value; }
            get { return _data9; }
        }

        /// <summary>
        /// data10 pairs with ParamName10 and is filled by SetValue index 9, one below its number.
        /// </summary>
        private string _data10;
        public string data10
        {
            set { _data10 = value; }
            get { return _data10; }
        }

        private string _data11;
        public string data11
        {
            set { _data11 = value; }
            get { return _data11; }
        }

        private string _data12;
        public string data12
        {
            set { _data12 = value; }
            get { return _data12; }
        }

        private string _data13;
        public string data13
        {
            set { _data13 = value; }
            get { return _data13; }
        }

        private string _data14;
        public string data14
        {
            set { _data14 = value; }
            get { return _data14; }
        }

        private string _data15;
        public string data15
        {
            set { _data15 = value; }
            get { return _data15; }
        }

        private string _data16;
        public string data16
        {
            set { _data16 = value; }
            get { return _data16; }
        }

        private string _data17;
        public string data17
        {
            set { _data17 = value; }
            get { return _data17; }
        }

        private string _data18;
        public string data18
        {
            set { _data18 = value; }
            get { return _data18; }
        }

        private string _data19;
        public string data19
        {
            set { _data19 = value; }
            get { return _data19; }
        }

        /// <summary>
        /// Last value slot. SetValue index 19 reaches it, and no higher index does.
        /// </summary>
        private string _data20;
        public string data20
        {
            set { _data20 = value; }
            get { return _data20; }
        }


        /// <summary>
        /// Backing field for ParamName1, the name that goes with data1. It is null until set.
        /// </summary>
        private string _ParamName1;
        /// <summary>
        /// Names and values are separate properties, so setting one leaves its partner unchanged
        /// unless SetValue sets both.
        /// </summary>
        public string ParamName1
        {
            set { _ParamName1 = value; }
            get { return _ParamName1; }
        }
        private string _ParamName2;
        public string ParamName2
        {
            set { _ParamName2 = value; }
            get { return _ParamName2; }
        }
        private string _ParamName3;
        public string ParamName3
        {
            set { _ParamName3 = value; }
            get { return _ParamName3; }
        }
        private string _ParamName4;
        public string ParamName4
        {
            set { _ParamName4 = value; }
            get { return _ParamName4; }
        }
        private string _ParamName5;
        public string ParamName5
        {
            set { _ParamName5 = value; }
            get { return _ParamName5; }
        }
        private string _ParamName6;
        public string ParamName6
        {
            set { _ParamName6 = value; }
            get { return _ParamName6; }
        }
        private string _ParamName7;
        public string ParamName7
        {
            set { _ParamName7 = value; }
            get { return _ParamName7; }
        }
        private string _ParamName8;
        public string ParamName8
        {
            set { _ParamName8 = value; }
            get { return _ParamName8; }
        }
        private string _ParamName9;
        public string ParamName9
        {
            set { _ParamName9 = value; }
            get { return _ParamName9; }
        }
        private string _ParamName10;
        public string ParamName10
        {
            set { _ParamName10 = value; }
            get { return _ParamName10; }
        }
        private string _ParamName11;
        public string ParamName11
        {
            set { _ParamName11 = value; }
            get { return _ParamName11; }
        }
        private string _ParamName12;
        public string ParamName12
        {
            set { _ParamName12 = value; }
            get { return _ParamName12; }
        }
        private string _ParamName13;
        public string ParamName13
        {
            set { _ParamName13 = value; }
            get { return _ParamName13; }
        }
        private string _ParamName14;
        public string ParamName14
        {
            set { _ParamName14 = value; }
            get { return _ParamName14; }
        }
        private string _ParamName15;
        public string ParamName15
        {
            set { _ParamName15 = value; }
            get { return _ParamName15; }
        }
        private string _ParamName16;
        public string ParamName16
        {
            set { _ParamName16 = value; }
            get { return _ParamName16; }
        }
        private string _ParamName17;
        public string ParamName17
        {
            set { _ParamName17 = value; }
            get { return _ParamName17; }
        }
        private string _ParamName18;
        public string ParamName18
        {
            set { _ParamName18 = value; }
            get { return _ParamName18; }
        }
        private string _ParamName19;
        public string ParamName19
        {
            set { _ParamName19 = value; }
            get { return _ParamName19; }
        }
        /// <summary>
        /// ParamName20 pairs with data20 and is the last name slot.
        /// </summary>
        private string _ParamName20;
        public string ParamName20
        {
            set { _ParamName20 = value; }
            get { return _ParamName20; }
        }



        /// <summary>
        /// Sets the name and value of one pair. index is zero-based: 0 fills ParamName1 and data1,
        /// and 19 fills ParamName20 and data20.
        /// </summary>
        public void SetValue(int index, string name, string value)
        {
            // Null and empty names both become one space, so a pair set here never holds an empty
            // name.
            if (string.IsNullOrEmpty(name))
            {
                name = " ";
            }
            // The value is treated the same way. Example: SetValue(0, "", null) leaves ParamName1
            // = " " and data1 = " ".
            if (string.IsNullOrEmpty(value))
            {
                value = " ";
            }

            // Each case writes both properties of one pair, whose number is index + 1. Calling
            // again with the same index overwrites the earlier pair.
            switch (index)
            {
                case 0:
                    {
                        ParamName1 = name;
                        data1 = value;
                        break;
                    }
                // Index 1 fills pair 2, and every case follows the same index + 1 rule.
                case 1:
                    {
                        ParamName2 = name;
                        data2 = value;
                        break;
                    }
                case 2:
                    {
                        ParamName3 = name;
                        data3 = value;
                        break;
                    }
                case 3:
                    {
                        ParamName4 = name;
                        data4 = value;
                        break;
                    }
                case 4:
                    {
                        ParamName5 = name;
                        data5 = value;
                        break;
                    }
                case 5:
                    {
                        ParamName6 = name;
                        data6 = value;
                        break;
                    }
                case 6:
                    {
                        ParamName7 = name;
                        data7 = value;
                        break;
                    }
                case 7:
                    {
                        ParamName8 = name;
                        data8 = value;
                        break;
                    }
                case 8:
                    {
                        ParamName9 = name;
                        data9 = value;
                        break;
                    }
                case 9:
                    {
                        ParamName10 = name;
                        data10 = value;
                        break;
                    }
                // Example: index 10 fills ParamName11 and data11.
                case 10:
                    {
                        ParamName11 = name;
                        data11 = value;
                        break;
                    }
                case 11:
                    {
                        ParamName12 = name;
                        data12 = value;
                        break;
                    }
                case 12:
                    {
                        ParamName13 = name;
                        data13 = value;
                        break;
                    }
                case 13:
                    {
                        ParamName14 = name;
                        data14 = value;
                        break;
                    }
                case 14:
                    {
                        ParamName15 = name;
                        data15 = value;
                        break;
                    }
                case 15:
                    {
                        ParamName16 = name;
                        data16 = value;
                        break;
                    }
                case 16:
                    {
                        ParamName17 = name;
                        data17 = value;
                        break;
                    }
                case 17:
                    {
                        ParamName18 = name;
                        data18 = value;
                        break;
                    }
                case 18:
                    {
                        ParamName19 = name;
                        data19 = value;
                        break;
                    }
                // Index 19 is the highest index handled; it fills pair 20.
                case 19:
                    {
                        ParamName20 = name;
                        data20 = value;
                        break;
                    }
                // Negative indexes and indexes of 20 or more change nothing and raise no error.
                // The name and value are dropped after the space substitution.
                default:
                    break;
            }
        }
    }
}
