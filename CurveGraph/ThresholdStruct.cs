/*
 * Pairs a threshold value with the color of its horizontal line.
 */
using System.Runtime.InteropServices;
using OxyPlot;

namespace BELTEDEX.CurveGraph
{
    // 门限值结构体
    [StructLayout(LayoutKind.Sequential)]
    public struct ThresholdStruct
    {
        public double ThresholdValue;
        public OxyColor ThresholdColor;        
    }
}
