/*
 * Display settings for one parameter: the name that also serves as its axis key, color, layout
 * slot, type, axis range, thresholds and value descriptions. MultiGraphStyle writes the layout
 * slot and the graph styles read the rest. The properties are plain pass-throughs except
 * DictDescription, which lazily parses VauleDescription into value-to-text pairs.
 */
using OxyPlot;
using System;
using System.Collections.Generic;

namespace BELTEDEX.CurveGraph
{
    /// <summary>
    /// Start and end are fractions of the plot height, as computed by MultiGraphStyle from pixel
    /// sizes.
    /// </summary>
    public class YPosition
    {
        /// <summary>
        /// 在第几条线上
        /// </summary>
        public int PositionTier;
        public double StartPosition;
        public double EndPosition;
    }

    public class ParamGraphInfo
    {
        #region 成员

        private string _Name;
        private string _Unit;
        private OxyColor _ViewColor;
        private YPosition _Position;
        /// <summary>
        /// Cache filled on first read of DictDescription and not rebuilt afterwards.
        /// </summary>
        private Dictionary<double, string> _DictDescription = null;
        //如果该字段有值，则鼠标提示时，会根据该描述进行提示
        private string _VauleDescription;
        //用于判断数据性质，0为暂态曲线显示类，2为能量类柱状显示图,默认为暂态曲线显示类
        private int _ParamType;
        /// <summary>
        /// The extreme values act as markers meaning the axis end follows the data.
        /// </summary>
        private double _Minimum = double.MinValue;
        private double _Maximum = double.MaxValue;
        /// <summary>
        /// 门限值变量
        /// </summary>
        private List<ThresholdStruct> _LstThresholdStruct = new List<ThresholdStruct>();

        /// <summary>
        /// Defaults to Line, as does the constructor parameter.
        /// </summary>
        private EnParamViewType _ParamViewType;

        #endregion

        #region 构造函数

        public ParamGraphInfo(string name, string unit, OxyColor viewColor, YPosition position=null, string vauleDescription=null, int paramType= 0, 
            List<ThresholdStruct> lstThresholdStruct = null, 
            double minimum = double.MinValue, double maximum = double.MaxValue,
            EnParamViewType paramViewType = EnParamViewType.Line)
        {
            Name = name;
            Unit = unit;
            ViewColor = viewColor;
            Position = position;
            VauleDescription = vauleDescription;
            ParamType = paramType;
            // A missing threshold list arrives as null and replaces the empty list from the field
            // initializer, so LstThresholdStruct can be null.
            LstThresholdStruct = lstThresholdStruct;
            Minimum = minimum;
            Maximum = maximum;
            ParamViewType = paramViewType;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 参数名
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }

        /// <summary>
        /// 视图颜色
        /// </summary>
        public OxyColor ViewColor
        {
            get
            {
                return _ViewColor;
            }
            set
            {
                _ViewColor = value;
            }
        }

        /// <summary>
        /// 布局，确定放在第几条线及位置
        /// </summary>
        public YPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// 参数值描述
        /// </summary>
        public string VauleDescription
        {
            get
            {
                return _VauleDescription;
            }
            set
            {
                _VauleDescription = value;
            }
        }

        /// <summary>
        /// 参数值与参数值描述
        /// </summary>
        public Dictionary<double, string> DictDescription
        {
            get
            {
                // VauleDescription is read as space-separated value/text pairs, e.g. "0 Off 1 On"
                // maps 0 to "Off" and 1 to "On". Once built, the dictionary ignores later changes
                // to VauleDescription.
                if (_DictDescription == null && !(string.IsNullOrEmpty(VauleDescription)))
                {
                    _DictDescription = new Dictionary<double, string>();
                    string[] aryTemp = VauleDescription.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    // Fewer than four tokens, i.e. under two pairs, leaves an empty dictionary
                    // rather than null.
                    if (aryTemp.Length >= 4)
                    {
                        try
                        {
                            for (int i = 0; i < aryTemp.Length; i += 2)
                            {
                                _DictDescription.Add(Convert.ToDouble(aryTemp[i]), aryTemp[i + 1]);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Returns null only when VauleDescription is null or empty and nothing was cached.
                return _DictDescription;
            }
        }

        /// <summary>
        /// 坐标轴最小值，double.MinValue为自适应范围，否则取这里取的值
        /// </summary>
        public double Minimum
        {
            get
            {
                return _Minimum;
            }
            set
            {
                _Minimum = value;
            }
        }

        /// <summary>
        /// 坐标轴最大值，double.MaxValue为自适应范围，否则取这里取的值
        /// </summary>
        public double Maximum
        {
            get
            {
                return _Maximum;
            }
            set
            {
                _Maximum = value;
            }
        }

        /// <summary>
        /// 参数类型，0为折线图类型，2为能量值ENG类型图
        /// </summary>
        public int ParamType
        {
            get
            {
                return _ParamType;
            }
            set
            {
                _ParamType = value;
            }
        }

        /// <summary>
        /// 门限值集合
        /// </summary>
        public List<ThresholdStruct> LstThresholdStruct
        {
            get
            {
                return _LstThresholdStruct;
            }
            set
            {
                _LstThresholdStruct = value;
            }
        }

        /// <summary>
        /// 参数视图类型
        /// </summary>
        public EnParamViewType ParamViewType
        {
            get
            {
                return _ParamViewType;
            }
            set
            {
                _ParamViewType = value;
            }
        }
        #endregion
    }

}
