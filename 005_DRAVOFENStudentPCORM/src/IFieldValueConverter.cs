using System;

namespace DRAVOFEN.Student.PC.ORM
{
    /// <summary>
    /// 字段值转换器：属性类型与数据库字段之间的转换
    /// </summary>
    public interface IFieldValueConverter
    {
        /// <summary>
        /// 建表时字段的类型
        /// </summary>
        string GetFieldSql(Type type);

        /// <summary>
        /// 数据库值转为属性值
        /// </summary>
        object DbToValue(Type type, object obj);

        /// <summary>
        /// 属性值转为数据库值
        /// </summary>
        object ValueToDb(Type type, object obj);
    }
}
