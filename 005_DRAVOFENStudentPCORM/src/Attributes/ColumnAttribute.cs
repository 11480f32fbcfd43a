using System;

namespace DRAVOFEN.Student.PC.ORM.Attributes
{
    /// <summary>
    /// Optional. Without it the column takes the property name, passed through the naming strategy
    /// if one is set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ColumnAttribute : System.Attribute
    {
        /// <summary>
        /// 列名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 列约束，表示列非空
        /// </summary>
        public bool NotNull { get; set; }
        /// <summary>
        /// 字段的里默认值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 字段类型转换器
        /// </summary>
        public Type ValueConverter { get; set; }
    }
}
