using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using DRAVOFEN.Student.PC.ORM.Attributes;
using DRAVOFEN.Student.PC.ORM.Converter;

namespace DRAVOFEN.Student.PC.ORM
{
    /// <summary>
    /// 实体与 SQLite 表之间的映射：建表、插入、更新的 SQL（值都作为参数）及从结果集创建对象。
    /// </summary>
    public class Mapper
    {
        static Dictionary<Type, IFieldValueConverter> m_Converters = new Dictionary<Type, IFieldValueConverter>();
        static IFieldValueConverter m_DefaultConverter = new DefaultFieldValueConverter();

        /// <summary>
        /// A type's converter is taken when its class map is built, so register before the first
        /// mapping of a class that uses the type.
        /// </summary>
        public static void RegisterFieldValueConverter(Type type, IFieldValueConverter converter)
        {
            lock (m_Converters)
            {
                m_Converters[type] = converter;
            }
        }

        public static IFieldValueConverter GetFieldValueConverter(Type type)
        {
            IFieldValueConverter converter;
            lock (m_Converters)
            {
                if (m_Converters.TryGetValue(type, out converter))
                {
                    return converter;
                }
            }
            return m_DefaultConverter;
        }

        /// <summary>
        /// 数据库值转为属性值
        /// </summary>
        public static object GetFieldValue(PropertyMapInfo property, object dbValue)
        {
            if (dbValue is DBNull)
            {
                dbValue = null;
            }
            return property.ValueConverter.DbToValue(property.Property.PropertyType, dbValue);
        }

        public static string BuildCreateTableSql<T>()
        {
            var info = ClassMapInfo<T>.Instance;
            var generatedKey = GeneratedKey(info);
            var columns = info.Properties
                .Select(p => p == generatedKey ? Quote(p) + " INTEGER PRIMARY KEY AUTOINCREMENT" : ColumnSql(p))
                .ToList();
            if (generatedKey == null && info.PrimaryKeys.Count > 0)
            {
                columns.Add("PRIMARY KEY (" + string.Join(", ", info.PrimaryKeys.Select(Quote)) + ")");
            }
            return string.Format("CREATE TABLE IF NOT EXISTS `{0}` ({1})", info.TableName, string.Join(", ", columns));
        }

        /// <summary>
        /// One ADD COLUMN statement for each column that is not a key.
        /// </summary>
        public static string BuildAlertTableColumnSql<T>()
        {
            var info = ClassMapInfo<T>.Instance;
            return string.Join(";", info.Properties.Where(p => !info.PrimaryKeys.Contains(p))
                .Select(p => string.Format("ALTER TABLE `{0}` ADD COLUMN {1}", info.TableName, ColumnSql(p))));
        }

        public static T[] CreateObjects<T>(DbDataReader dataReader)
        {
            var list = new List<T>();
            while (dataReader.Read())
            {
                list.Add(CreateObject<T>(dataReader));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Fills the properties whose columns the current row holds; other properties keep the
        /// values the constructor gave them.
        /// </summary>
        public static T CreateObject<T>(DbDataReader dataReader)
        {
            var info = ClassMapInfo<T>.Instance;
            var obj = info.CreateNewObject();
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                string name = dataReader.GetName(i);
                var property = info.Properties.FirstOrDefault(p => string.Equals(p.ColumnName, name, StringComparison.OrdinalIgnoreCase));
                if (property != null)
                {
                    property.Property.SetValue(obj, GetFieldValue(property, dataReader.GetValue(i)), null);
                }
            }
            return (T)obj;
        }

        public static SQLiteCommand BuildInsertCommand<T>(T obj, SQLiteTransaction trans)
        {
            SQLiteParameter[] parameters;
            return trans.Command(BuildInsertSql(obj, out parameters)).AddParameters(parameters);
        }

        public static SQLiteCommand BuildInsertOrUpdateCommand<T>(T obj, SQLiteTransaction trans)
        {
            SQLiteParameter[] parameters;
            return trans.Command(BuildInsertOrUpdateSql(obj, out parameters)).AddParameters(parameters);
        }

        public static SQLiteCommand BuildUpdateCommand<T>(T obj, string where, SQLiteTransaction trans)
        {
            SQLiteParameter[] parameters;
            return trans.Command(BuildUpdateSql(obj, where, out parameters)).AddParameters(parameters);
        }

        /// <summary>
        /// Writes every property of obj (an anonymous object, say) to the column named after it in
        /// the given table.
        /// </summary>
        public static SQLiteCommand BuildUpdateCommand<T>(string tableName, T obj, string where, SQLiteTransaction trans)
        {
            SQLiteParameter[] parameters;
            string sql = BuildUpdate(tableName, ClassMapInfo<T>.Instance.Properties, obj, where, out parameters);
            return trans.Command(sql).AddParameters(parameters);
        }

        /// <summary>
        /// The generated key is left to the database. With an Increment key the SQL also selects
        /// the new id.
        /// </summary>
        public static string BuildInsertSql<T>(T obj, out SQLiteParameter[] parameters)
        {
            var info = ClassMapInfo<T>.Instance;
            var generatedKey = GeneratedKey(info);
            return BuildInsert("INSERT", info, info.Properties.Where(p => p != generatedKey), obj, out parameters);
        }

        /// <summary>
        /// INSERT OR REPLACE: a row with the same key is replaced. A generated key that is still
        /// unset is left out, so such an object is added as a new row.
        /// </summary>
        public static string BuildInsertOrUpdateSql<T>(T obj, out SQLiteParameter[] parameters)
        {
            var info = ClassMapInfo<T>.Instance;
            var generatedKey = GeneratedKey(info);
            var properties = info.Properties.Where(p => p != generatedKey
                || !Equals(p.Property.GetValue(obj, null), Activator.CreateInstance(p.Property.PropertyType)));
            return BuildInsert("INSERT OR REPLACE", info, properties, obj, out parameters);
        }

        /// <summary>
        /// Sets every column but the keys on the rows that match where.
        /// </summary>
        public static string BuildUpdateSql<T>(T obj, string where, out SQLiteParameter[] parameters)
        {
            var info = ClassMapInfo<T>.Instance;
            return BuildUpdate(info.TableName, info.Properties.Where(p => !info.PrimaryKeys.Contains(p)), obj, where, out parameters);
        }

        private static string BuildInsert(string verb, ClassMapInfo info, IEnumerable<PropertyMapInfo> properties, object obj, out SQLiteParameter[] parameters)
        {
            var columns = properties.ToList();
            parameters = Parameters(columns, obj);
            string sql = string.Format("{0} INTO `{1}` ({2}) VALUES ({3})", verb, info.TableName,
                string.Join(", ", columns.Select(Quote)), string.Join(", ", parameters.Select(p => p.ParameterName)));
            if (info.IncrementPrimaryKey != null)
            {
                sql += "; SELECT last_insert_rowid()";
            }
            return sql;
        }

        private static string BuildUpdate(string tableName, IEnumerable<PropertyMapInfo> properties, object obj, string where, out SQLiteParameter[] parameters)
        {
            var columns = properties.ToList();
            parameters = Parameters(columns, obj);
            var sets = columns.Select((p, i) => Quote(p) + " = @p" + i);
            return string.Format("UPDATE `{0}` SET {1} WHERE {2}", tableName, string.Join(", ", sets), where);
        }

        private static SQLiteParameter[] Parameters(List<PropertyMapInfo> columns, object obj)
        {
            return columns.Select((p, i) => new SQLiteParameter("@p" + i,
                p.ValueConverter.ValueToDb(p.Property.PropertyType, p.Property.GetValue(obj, null)))).ToArray();
        }

        /// <summary>
        /// The single Identity or Increment key, which becomes SQLite's INTEGER PRIMARY KEY.
        /// </summary>
        private static PropertyMapInfo GeneratedKey(ClassMapInfo info)
        {
            if (info.PrimaryKeys.Count == 1 && info.PrimaryKeys[0].IdAttribute.GenerationStrategy != IdGenerationStrategy.None)
            {
                return info.PrimaryKeys[0];
            }
            return null;
        }

        private static string ColumnSql(PropertyMapInfo p)
        {
            var type = p.Property.PropertyType;
            string sql = Quote(p) + " " + p.ValueConverter.GetFieldSql(type);
            if (p.ColumnAttribute.NotNull)
            {
                sql += " NOT NULL";
            }
            if (p.ColumnAttribute.DefaultValue != null)
            {
                sql += " DEFAULT " + Literal(p.ValueConverter.ValueToDb(type, p.ColumnAttribute.DefaultValue));
            }
            return sql;
        }

        /// <summary>
        /// A DEFAULT clause cannot take a parameter, so the value is written as an SQL literal.
        /// </summary>
        private static string Literal(object value)
        {
            var text = value as string;
            if (text != null)
            {
                return "'" + text.Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Quote(PropertyMapInfo p)
        {
            return "`" + p.ColumnName + "`";
        }
    }
}
