using System;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 字段长度类型
    /// </summary>
    public enum LengthType
    {
        /// <summary>
        /// 实际长度由报文中的长度字段给出
        /// </summary>
        ActuallyLength_Less
    }

    /// <summary>
    /// 简单序列化字段说明：字段在报文中的位置及长度的取得方式
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SimpleSerializableFieldAttribute : Attribute
    {
        /// <summary>
        /// 字段在报文中的位置
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// 字段长度类型
        /// </summary>
        public LengthType LengthType { get; private set; }
        /// <summary>
        /// 长度字段在报文中的位置
        /// </summary>
        public int ActuallyLengthFiledIndex { get; set; }
        /// <summary>
        /// 长度字段的字节数
        /// </summary>
        public int ActuallyLengthFiledLength { get; set; }

        public SimpleSerializableFieldAttribute(int index, LengthType lengthType)
        {
            Index = index;
            LengthType = lengthType;
        }
    }
}
