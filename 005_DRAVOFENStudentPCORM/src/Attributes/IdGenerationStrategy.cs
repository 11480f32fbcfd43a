namespace DRAVOFEN.Student.PC.ORM.Attributes
{
    /// <summary>
    /// 主键生成策略
    /// </summary>
    public enum IdGenerationStrategy
    {
        /// <summary>
        /// 手动设置
        /// </summary>
        None,
        /// <summary>
        /// 数据库自增，插入后不取回
        /// </summary>
        Identity,
        /// <summary>
        /// 数据库自增，插入后取回并写入对象
        /// </summary>
        Increment,
    }
}
