/*
 * Persists any object as JSON text in a TEXT column using Json.NET, and restores it into the
 * requested type on read.
 */
using Newtonsoft.Json;
using System;

namespace DRAVOFEN.Student.PC.ORM.Converter
{
    /// <summary>
    /// 将参数映射到数据库时，
    /// 自动将对象序列化为JSON字符串存储，
    /// 反序列化时，反序对象将为对象。
    /// </summary>
    public class ObjectToJsonConverter : IFieldValueConverter
    {
        public object DbToValue(Type type, object obj)
        {
            if (obj == null)
            {
                return null;
            }
            // Malformed JSON or a target type that does not fit yields null instead of an
            // exception, so bad stored data reads back as null.
            try
            {
                return JsonConvert.DeserializeObject(obj.ToString(), type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string GetFieldSql(Type type)
        {
            return "TEXT";
        }

        public object ValueToDb(Type type, object obj)
        {
            // Null stays null, so it maps to a database null rather than the JSON text "null".
            if (obj == null)
            {
                return null;
            }
            return JsonConvert.SerializeObject(obj);
        }
    }
}
