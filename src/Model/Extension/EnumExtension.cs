/*
 * Turns an enum value into the text of the DescriptionAttribute on its member, as the Excel report
 * does for book states.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Model.Logging;

namespace Model.Extension
{
    public static class EnumExtension
    {
        public static string GetDescription(this Enum value)
        {
            var type = value.GetType();
            // Enum.GetName gives null when no member has this value, such as a cast of an
            // out-of-range number, so the method falls through to return null.
            var memberName = Enum.GetName(type, value);
            if (memberName != null)
            {
                var fi = type.GetField(memberName);
                if (fi != null)
                {
                    var attribute = Attribute.GetCustomAttribute(fi,
                             typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attribute != null)
                    {
                        return attribute.Description;
                    }
                }
            }

            return null;
        }
    }
}
