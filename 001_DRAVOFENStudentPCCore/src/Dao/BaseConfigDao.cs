/*
 * Reads local key-value settings by key, and names the keys for the last chosen textbook and
 * grade. The key is bound as a parameter to the base class's QueryWhere. Duplicate keys are not
 * rejected, and only the first row returned is used.
 */
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    /// <summary>
    /// 本地键值配置
    /// </summary>
    public class BaseConfigDao : GeneralDaoBase<BaseConfigPo, BaseConfigDao>
    {
        /// <summary>
        /// 按键取配置项，没有时返回 null
        /// </summary>
        public BaseConfigPo GetItemByKey(string key)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@key", key }
            };
            return QueryWhere("`key` = @key", dic).FirstOrDefault();
        }
    }

    /// <summary>
    /// 配置项的键
    /// </summary>
    public static class BaseConfigKeys
    {
        /// <summary>
        /// 最后选择的教材
        /// </summary>
        public const string Material = "Material";

        /// <summary>
        /// 最后选择的年级
        /// </summary>
        public const string MaterialGrade = "MaterialGrade";
    }
}
