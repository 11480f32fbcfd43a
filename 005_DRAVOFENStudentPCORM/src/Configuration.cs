using System.Text;

namespace DRAVOFEN.Student.PC.ORM
{
    /// <summary>
    /// 映射选项
    /// </summary>
    public class Configuration
    {
        public static readonly Configuration Default = new Configuration { NamingStrategy = new SnakeCaseNamingStrategy() };

        /// <summary>
        /// 表名与列名的命名约定，null 时用类名与属性名
        /// </summary>
        public INamingStrategy NamingStrategy { get; set; }
    }

    /// <summary>
    /// 表命名约定
    /// </summary>
    public interface INamingStrategy
    {
        string ClassToTableName(string className);

        string PropertyToColumnName(string propertyName);
    }

    /// <summary>
    /// PascalCase 转 snake_case：TaskPaperPo → task_paper_po，ContentID → content_id，PId → p_id。
    /// </summary>
    public class SnakeCaseNamingStrategy : INamingStrategy
    {
        /// <summary>
        /// Takes the class name without its namespace.
        /// </summary>
        public string ClassToTableName(string className)
        {
            return ToSnakeCase(className.Substring(className.LastIndexOfAny(new[] { '.', '+' }) + 1));
        }

        public string PropertyToColumnName(string propertyName)
        {
            return ToSnakeCase(propertyName);
        }

        /// <summary>
        /// An underscore goes before a capital that follows a small letter or digit, or that
        /// starts a word after a run of capitals; a run of capitals such as ID stays one word.
        /// </summary>
        private static string ToSnakeCase(string name)
        {
            var sb = new StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (i > 0 && char.IsUpper(c))
                {
                    char prev = name[i - 1];
                    if (char.IsLower(prev) || char.IsDigit(prev)
                        || (char.IsUpper(prev) && i + 1 < name.Length && char.IsLower(name[i + 1])))
                    {
                        sb.Append('_');
                    }
                }
                sb.Append(char.ToLowerInvariant(c));
            }
            return sb.ToString();
        }
    }
}
