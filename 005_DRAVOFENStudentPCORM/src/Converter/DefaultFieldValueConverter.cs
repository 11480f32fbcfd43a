/*
 * Maps property types to SQLite column types and converts values in both directions. Reads turn
 * null or DBNull into the type's default value, return values that already have the right type
 * unchanged, rebuild enums from their stored number, and convert anything else with the invariant
 * culture. Writes store enums and booleans as Int64 numbers and pass every other value through
 * unchanged.
 */
using System;
using System.Globalization;

namespace DRAVOFEN.Student.PC.ORM.Converter
{
    /// <summary>
    /// 未注册转换器的类型所用的转换：整数、布尔与枚举存为 INTEGER，
    /// decimal 为 DECIMAL，DateTime 为 DATETIME，字符串及其他为 TEXT。
    /// </summary>
    public class DefaultFieldValueConverter : IFieldValueConverter
    {
        public string GetFieldSql(Type type)
        {
            // GetTypeCode gives an enum its underlying integer code, so enums land in INTEGER;
            // Guid, TimeSpan and Nullable<T> give Object and fall to TEXT.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return "INTEGER";
                case TypeCode.Single:
                case TypeCode.Double:
                    return "REAL";
                case TypeCode.Decimal:
                    return "DECIMAL";
                case TypeCode.DateTime:
                    return "DATETIME";
                default:
                    return "TEXT";
            }
        }

        public object DbToValue(Type type, object obj)
        {
            if (obj == null || obj is DBNull)
            {
                // Value types get their zero value, such as 0 for int or false for bool, because
                // null cannot be unboxed into them.
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(obj))
            {
                return obj;
            }
            if (type.IsEnum)
            {
                // A stored 2 becomes the enum value 2, even when no member has that value.
                return Enum.ToObject(type, Convert.ToInt64(obj, CultureInfo.InvariantCulture));
            }
            // Handles cases such as an Int64 column read into an int property; a number too large
            // for the target type throws OverflowException.
            return Convert.ChangeType(obj, type, CultureInfo.InvariantCulture);
        }

        public object ValueToDb(Type type, object obj)
        {
            // Enums and booleans are stored as their numbers.
            if (obj is Enum || obj is bool)
            {
                // true becomes 1 and false becomes 0; the type argument is not used.
                return Convert.ToInt64(obj, CultureInfo.InvariantCulture);
            }
            return obj;
        }
    }
}
