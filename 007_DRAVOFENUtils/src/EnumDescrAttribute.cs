/*
 * Gives enum members a display text that ToDescr reads back by reflection, falling back to the
 * member's name.
 */
using System;
using System.Reflection;

namespace DRAVOFEN.Utils
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescrAttribute : Attribute
    {
        public EnumDescrAttribute(string descr)
        {
            Descr = descr;
        }

        public string Descr { get; private set; }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The member's [EnumDescr] text, or its name when it has none.
        /// </summary>
        public static string ToDescr(this Enum value)
        {
            var name = value.ToString();
            // An undefined number or combined flags gives a name with no single field, so GetField
            // returns null and that name is returned.
            var field = value.GetType().GetField(name);
            var attr = field == null ? null : field.GetCustomAttribute<EnumDescrAttribute>();
            return attr == null ? name : attr.Descr;
        }
    }
}
