using System;
using System.ComponentModel;
using System.Reflection;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：枚举操作
    /// </summary>
    public static class EnumOperate
    {
        /// <summary>
        /// 取枚举值的Description文本；没有Description时取枚举名，未定义的值取其数值
        /// </summary>
        public static string GetDescriptionFromEnumValue(this Enum value)
        {
            // An undefined value or a combination of flags has no field of that name, so its
            // ToString text is returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
                return value.ToString();
            DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
