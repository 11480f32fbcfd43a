/*
 * Marks a property as a primary key column; ClassMapInfo collects every marked property and checks
 * GenerationStrategy for Increment.
 */
using System;

namespace DRAVOFEN.Student.PC.ORM.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IdAttribute:Attribute
    {
        /// <summary>
        /// 主键生成策略：
        ///   1.自增（只有表中数据类型是长整数或者整数时，才能使用）
        ///   2.手动设置
        /// </summary>
        public IdGenerationStrategy GenerationStrategy { get; set; }
    }
}
