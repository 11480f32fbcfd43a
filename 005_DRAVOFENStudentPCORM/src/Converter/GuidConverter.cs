/*
 * Stores Guid values as their text form in a UNIQUEIDENTIFIER column and parses them back.
 */
using System;

namespace DRAVOFEN.Student.PC.ORM.Converter
{
    /// <summary>
    /// 使用 string 作为字段值，构建 UNIQUEIDENTIFIER 类型的字段。
    /// 
    /// 这样保存的键值结果文字上更可读，具有优势。
    /// </summary>
    public class GuidConverter : IFieldValueConverter
    {
        public string GetFieldSql(Type type)
        {
            return "UNIQUEIDENTIFIER";
        }

        public object DbToValue(Type type, object obj)
        {
            // Null and text that does not parse both read back as Guid.Empty; the type argument is
            // ignored.
            if (obj == null)
            {
                return Guid.Empty;
            }
            Guid guid;
            if (Guid.TryParse(obj.ToString(),out guid))
            {
                return guid;
            }
            return Guid.Empty;
        }

        public object ValueToDb(Type type, object obj)
        {
            // Null is written as an empty string, which later fails TryParse and so reads back as
            // Guid.Empty.
            if (obj == null)
            {
                return string.Empty;
            }
            return obj.ToString();
        }
    }
}
