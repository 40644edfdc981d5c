/*
 * Holds one report row as up to twenty name/value pairs in fixed slots, so a local report can bind
 * a list of these objects and read each slot by property. ParamNameN carries the caption and dataN
 * the value for slot N. SetValue fills both parts of a slot by a zero-based index, so index 0
 * writes ParamName1 and data1. Slots never set stay null. Get only returns a new empty list for
 * the caller to fill.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace BELTEDEX
{
    /// <summary>
    /// 报表中的数据
    /// </summary>
    public class ReportData
    {
        /// <summary>
        /// Backing fields for data1 to data20; each holds the value shown in the matching slot,
        /// written through SetValue or the property setters.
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
        private string _data11;
        private string _data12;
        private string _data13;
        private string _data14;
        private string _data15;
        private string _data16;
        private string _data17;
        private string _data18;
        private string _data19;
        private string _data20;

        /// <summary>
        /// Returns a fresh, empty list on each call; it keeps no shared state and creates no rows.
        /// </summary>
        public static List<ReportData> Get()
        {
            return new List<ReportData>();
        }

        /// <summary>
        /// Value of slot 1 (index 0 in SetValue); FmReport puts the test item name here.
        /// </summary>
        public string data1
        {
            get { return _data1; }
            // The setter stores the value as given, null or empty included; only SetValue swaps
            // those for a space.
            set { this._data1 = value; }
        }

        /// <summary>
        /// Slot 2 value; FmReport stores the test result here.
        /// </summary>
        public string data2
        {
            get { return _data2; }
            set { this._data2 = value; }
        }

        /// <summary>
        /// Slot 3 value; FmReport stores the unit here.
        /// </summary>
        public string data3
        {
            get { return _data3; }
            set { this._data3 = value; }
        }

        /// <summary>
        /// Slot 4 value; FmReport stores the reference range as lower-upper.
        /// </summary>
        public string data4
        {
            get { return _data4; }
            set { this._data4 = value; }
        }

        /// <summary>
        /// Slots 5 and later are not filled by FmReport, so they stay null unless another caller
        /// sets them.
        /// </summary>
        public string data5
        {
            get { return _data5; }
            set { this._data5 = value; }
        }

        public string data6
        {
            get { return _data6; }
            set { this._data6 = value; }
        }

        public string data7
        {
            get { return _data7; }
            set { this._data7 = value; }
        }

        public string data8
        {
            get { return _data8; }
            set { this._data8 = value; }
        }

        public string data9
        {
            get { return _data9; }
            set { this._data9 = value; }
        }

        public string data10
        {
            get { return _data10; }
            set { this._data10 = value; }
        }

        public string data11
        {
            get { return _data11; }
            set { this._data11 = value; }
        }

        public string data12
        {
            get { return _data12; }
            set { this._data12 = value; }
        }

        public string data13
        {
            get { return _data13; }
            set { this._data13 = value; }
        }

        public string data14
        {
            get { return _data14; }
            set { this._data14 = value; }
        }

        public string data15
        {
            get { return _data15; }
            set { this._data15 = value; }
        }

        public string data16
        {
            get { return _data16; }
            set { this._data16 = value; }
        }

        public string data17
        {
            get { return _data17; }
            set { this._data17 = value; }
        }

        public string data18
        {
            get { return _data18; }
            set { this._data18 = value; }
        }

        public string data19
        {
            get { return _data19; }
            set { this._data19 = value; }
        }

        /// <summary>
        /// Slot 20 value, the highest; SetValue reaches it with index 19.
        /// </summary>
        public string data20
        {
            get { return _data20; }
            set { this._data20 = value; }
        }

        /// <summary>
        /// Backing fields for the caption of each slot, paired by number with _data1 to _data20.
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
        private string _ParamName11;
        private string _ParamName12;
        private string _ParamName13;
        private string _ParamName14;
        private string _ParamName15;
        private string _ParamName16;
        private string _ParamName17;
        private string _ParamName18;
        private string _ParamName19;
        private string _ParamName20;

        /// <summary>
        /// Caption of slot 1; FmReport writes "项目名称" here, the same text for every row.
        /// </summary>
        public string ParamName1
        {
            get { return _ParamName1; }
            // Like the data setters, this stores null as given; the blank-to-space rule lives only
            // in SetValue.
            set { _ParamName1 = value; }
        }

        /// <summary>
        /// Caption of slot 2; FmReport writes "检测结果".
        /// </summary>
        public string ParamName2
        {
            get { return _ParamName2; }
            set { _ParamName2 = value; }
        }

        /// <summary>
        /// Caption of slot 3; FmReport writes "单位".
        /// </summary>
        public string ParamName3
        {
            get { return _ParamName3; }
            set { _ParamName3 = value; }
        }

        /// <summary>
        /// Caption of slot 4; FmReport writes "参考范围".
        /// </summary>
        public string ParamName4
        {
            get { return _ParamName4; }
            set { _ParamName4 = value; }
        }

        /// <summary>
        /// Captions from slot 5 on are not set by FmReport and stay null.
        /// </summary>
        public string ParamName5
        {
            get { return _ParamName5; }
            set { _ParamName5 = value; }
        }

        public string ParamName6
        {
            get { return _ParamName6; }
            set { _ParamName6 = value; }
        }

        public string ParamName7
        {
            get { return _ParamName7; }
            set { _ParamName7 = value; }
        }

        public string ParamName8
        {
            get { return _ParamName8; }
            set { _ParamName8 = value; }
        }

        public string ParamName9
        {
            get { return _ParamName9; }
            set { _ParamName9 = value; }
        }

        public string ParamName10
        {
            get { return _ParamName10; }
            set { _ParamName10 = value; }
        }

        public string ParamName11
        {
            get { return _ParamName11; }
            set { _ParamName11 = value; }
        }

        public string ParamName12
        {
            get { return _ParamName12; }
            set { _ParamName12 = value; }
        }

        public string ParamName13
        {
            get { return _ParamName13; }
            set { _ParamName13 = value; }
        }

        public string ParamName14
        {
            get { return _ParamName14; }
            set { _ParamName14 = value; }
        }

        public string ParamName15
        {
            get { return _ParamName15; }
            set { _ParamName15 = value; }
        }

        public string ParamName16
        {
            get { return _ParamName16; }
            set { _ParamName16 = value; }
        }

        public string ParamName17
        {
            get { return _ParamName17; }
            set { _ParamName17 = value; }
        }

        public string ParamName18
        {
            get { return _ParamName18; }
            set { _ParamName18 = value; }
        }

        public string ParamName19
        {
            get { return _ParamName19; }
            set { _ParamName19 = value; }
        }

        /// <summary>
        /// Caption of slot 20, set by SetValue with index 19.
        /// </summary>
        public string ParamName20
        {
            get { return _ParamName20; }
            set { _ParamName20 = value; }
        }

        /// <summary>
        /// 设置名称和值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetValue(int index, string name, string value)
        {
            // A null or empty name or value is replaced by a single space, so a slot filled here
            // never holds null or "" and its report cell shows as blank. Values such as "0" or "-"
            // are kept as they are.
            if (String.IsNullOrEmpty(name))
            {
                name = " ";
            }
            // Checked apart from name, so a slot with a caption and no result still gets " " as
            // its value.
            if (String.IsNullOrEmpty(value))
            {
                value = " ";
            }

            // Index is zero-based and maps to slot index + 1; for example, index 3 writes
            // ParamName4 and data4. An index below 0 or above 19 matches no case, and the call
            // changes nothing and raises no error.
            switch (index)
            {
                // Name and value are always written together, so calling again with the same index
                // replaces both of that slot's entries.
                case 0:
                    ParamName1 = name;
                    data1 = value;
                    break;
                case 1:
                    ParamName2 = name;
                    data2 = value;
                    break;
                case 2:
                    ParamName3 = name;
                    data3 = value;
                    break;
                case 3:
                    ParamName4 = name;
                    data4 = value;
                    break;
                case 4:
                    ParamName5 = name;
                    data5 = value;
                    break;
                case 5:
                    ParamName6 = name;
                    data6 = value;
                    break;
                case 6:
                    ParamName7 = name;
                    data7 = value;
                    break;
                case 7:
                    ParamName8 = name;
                    data8 = value;
                    break;
                case 8:
                    ParamName9 = name;
                    data9 = value;
                    break;
                case 9:
                    ParamName10 = name;
                    data10 = value;
                    break;
                case 10:
                    ParamName11 = name;
                    data11 = value;
                    break;
                case 11:
                    ParamName12 = name;
                    data12 = value;
                    break;
                case 12:
                    ParamName13 = name;
                    data13 = value;
                    break;
                case 13:
                    ParamName14 = name;
                    data14 = value;
                    break;
                case 14:
                    ParamName15 = name;
                    data15 = value;
                    break;
                case 15:
                    ParamName16 = name;
                    data16 = value;
                    break;
                case 16:
                    ParamName17 = name;
                    data17 = value;
                    break;
                case 17:
                    ParamName18 = name;
                    data18 = value;
                    break;
                case 18:
                    ParamName19 = name;
                    data19 = value;
                    break;
                // Last slot; the twenty cases cover indexes 0 to 19 exactly.
                case 19:
                    ParamName20 = name;
                    data20 = value;
                    break;
            }
        }


    }
}
