/*
 * Builds and caches, per entity type, the reflection map from a class's properties to table
 * columns. Because the constructor is private, GetOrAdd is the only way to get a map, and it
 * returns the same instance for a type once built. The constructor walks the type and then each
 * base class up to object, and TryAddField turns every non-ignored property into a PropertyMapInfo
 * holding its column name, key marker and value converter. The configured naming strategy reshapes
 * both table and column names, the collected keys decide IncrementPrimaryKey, and CreateNewObject
 * uses the cached parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DRAVOFEN.Student.PC.ORM.Attributes;
using DRAVOFEN.Student.PC.ORM.Converter;

namespace DRAVOFEN.Student.PC.ORM
{
    /// <summary>
    /// 实体类映射信息
    /// </summary>
    public class ClassMapInfo
    {
        /// <summary>
        /// 如何反射映射一个类
        /// </summary>
        public const BindingFlags PROPERTY_QUERY_FLAG = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private Type m_Type;
        /// <summary>
        /// 类的所有字段集合
        /// </summary>
        public List<PropertyMapInfo> Properties
        {
            get;
            private set;
        }
        /// <summary>
        /// 类的持久化字段，排除忽略的字段后的集合
        /// </summary>
        private Dictionary<string, PropertyMapInfo> m_PersistProperties;

        /// <summary>
        /// 表特性
        /// </summary>
        public TableAttribute Attr
        {
            get;
            private set;
        }
        /// <summary>
        /// 主键组
        /// </summary>
        public List<PropertyMapInfo> PrimaryKeys
        {
            get;
            private set;
        }
        /// <summary>
        /// Non-null only when there is exactly one key and its strategy is Increment; no keys,
        /// several keys, or a single key with another strategy all give null.
        /// </summary>
        public PropertyMapInfo IncrementPrimaryKey
        {
            get
            {
                if (PrimaryKeys == null || PrimaryKeys.Count != 1)
                {
                    return null;
                }

                var idAttr = PrimaryKeys[0].IdAttribute;
                if (idAttr != null && idAttr.GenerationStrategy == IdGenerationStrategy.Increment)
                {
                    return PrimaryKeys[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Stays null when the type name fails the regex check in the constructor, because the
        /// lookup is skipped then.
        /// </summary>
        private ConstructorInfo m_Constructor;

        /// <summary>
        /// 表命名约定
        /// </summary>
        public INamingStrategy NamingStrategy
        {
            get;
            private set;
        }

        /// <summary>
        /// Resolution order is the explicit Table name, else the type name, and then the naming
        /// strategy on top. Example: for class Demo.Student with no Table name, no strategy gives
        /// "Student", while a strategy receives "Demo.Student". An explicit name also passes
        /// through the strategy.
        /// </summary>
        public string TableName
        {
            get
            {
                var tableName = Attr.Name;
                if (string.IsNullOrWhiteSpace(tableName))
                {
                    tableName = NamingStrategy != null ? m_Type.FullName : m_Type.Name;
                }
                if (NamingStrategy != null)
                {
                    tableName = NamingStrategy.ClassToTableName(tableName);
                }
                return tableName;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">需要映射的实体类型</param>
        /// <param name="config">
        /// 映射选项。
        /// 如果实体类有Table特性，则表名取Table特性定义的表名，否则：
        /// config.NamingStrategy是null则表名为类名，否则根据策略规则检测类名生成表名。
        /// </param>
        private ClassMapInfo(System.Type type, Configuration config)
        {
            // Only names made only of word characters get the parameterless-constructor check; a
            // generic type name such as List`1 contains a backtick, fails the match and skips it.
            Regex reg = new Regex("^[\\w_]+$");
            if (reg.IsMatch(type.Name))
            {
                // GetConstructor with EmptyTypes finds only a public parameterless instance
                // constructor, so an entity with only a private one throws here.
                m_Constructor = type.GetConstructor(System.Type.EmptyTypes);
                if (m_Constructor == null)
                {
                    throw new Exception("必须支持无参构造函数");
                }
            }

            m_Type = type;

            NamingStrategy = config.NamingStrategy;

            m_PersistProperties = new Dictionary<string, PropertyMapInfo>();
            Properties = new List<PropertyMapInfo>();
            PrimaryKeys = new List<PropertyMapInfo>();

            // A missing Table attribute is replaced by an empty one so TableName can read
            // Attr.Name without a null check.
            this.Attr = System.Attribute.GetCustomAttribute(type, typeof(TableAttribute)) as TableAttribute;
            if (this.Attr == null)
            {
                this.Attr = new TableAttribute();
            }

            var allProperties = type.GetProperties(PROPERTY_QUERY_FLAG);
            // The declared type is mapped first, so its properties win name clashes with base
            // classes and come first in Properties.
            AddFields(allProperties);

            // Walks base classes one level at a time because of DeclaredOnly; properties declared
            // on object itself are excluded.
            while ((type = type.BaseType) != null && type != typeof(object))
            {
                AddFields(type.GetProperties(PROPERTY_QUERY_FLAG));
            }

            // Every entry in PrimaryKeys has a non-null IdAttribute, since TryAddField adds only
            // properties that carry one, so the lambda cannot dereference null.
            if (PrimaryKeys.Count > 1)
            {
                //当主键数量大于1时，不能存在自增主键
                if (PrimaryKeys.Any(p => p.IdAttribute.GenerationStrategy == IdGenerationStrategy.Increment))
                {
                    throw new Exception("自增主键不能作为联合主键");
                }
            }
        }

        private void AddFields(PropertyInfo[] properties)
        {
            foreach (PropertyInfo p in properties)
            {
                TryAddField(p);
            }
        }

        /// <summary>
        /// Returns false for a name already seen or an Ignore marker, and true once the property is
        /// mapped; AddFields does not look at the result.
        /// </summary>
        private bool TryAddField(PropertyInfo property)
        {
            // The map is keyed by property name, not column name, so a base-class property with
            // the same name as one already mapped is skipped.
            if (m_PersistProperties.ContainsKey(property.Name))
            {
                return false;
            }
            if (System.Attribute.IsDefined(property, typeof(IgnoreAttribute)))
            {
                return false;
            }

            var columnAttr = System.Attribute.GetCustomAttribute(property, typeof(ColumnAttribute)) as ColumnAttribute;
            if (columnAttr == null)
            {
                columnAttr = new ColumnAttribute();
            }
            // The column name falls back to the property name, with no full-name variant as in
            // TableName, and the strategy is applied to explicit names as well.
            string columnName = columnAttr.Name;
            if (string.IsNullOrWhiteSpace(columnName))
            {
                columnName = property.Name;
            }
            if (NamingStrategy != null)
            {
                columnName = NamingStrategy.PropertyToColumnName(columnName);
            }

            var idAttr = System.Attribute.GetCustomAttribute(property, typeof(IdAttribute)) as IdAttribute;

            PropertyMapInfo propMap = new PropertyMapInfo();
            propMap.Property = property;
            propMap.ColumnAttribute = columnAttr;
            propMap.ColumnName = columnName;

            // A key property is also added to Properties below, so key columns stay in the full
            // column list.
            if (idAttr != null)
            {
                propMap.IdAttribute = idAttr;
                this.PrimaryKeys.Add(propMap);
            }

            // An explicit converter type resolves to one shared, cached instance from
            // ConverterFactory; otherwise Mapper picks one from the property's CLR type.
            if (columnAttr.ValueConverter != null)
            {
                propMap.ValueConverter = ConverterFactory.Get(columnAttr.ValueConverter);
            }
            else
            {
                propMap.ValueConverter = Mapper.GetFieldValueConverter(property.PropertyType);
            }

            m_PersistProperties[property.Name] = propMap;
            Properties.Add(propMap);
            return true;
        }

        public object CreateNewObject()
        {
            // Invokes the constructor with no arguments on every call, so each call yields a new
            // instance.
            return m_Constructor.Invoke(null);
        }

        static Dictionary<Type, ClassMapInfo> m_ClassMapMap = new Dictionary<Type, ClassMapInfo>();
        /// <summary>
        /// The lookup and the add run under one lock, so no read meets a write and two threads
        /// cannot build the same map. Every map is built with Configuration.Default.
        /// </summary>
        public static ClassMapInfo GetOrAdd(Type type)
        {
            ClassMapInfo map = null;
            lock (m_ClassMapMap)
            {
                if (!m_ClassMapMap.TryGetValue(type, out map))
                {
                    // If the constructor throws, nothing is stored, so a later call for the same
                    // type builds again and throws again.
                    map = new ClassMapInfo(type, Configuration.Default);
                    m_ClassMapMap[type] = map;
                }
            }
            return map;
        }
    }

    /// <summary>
    /// 属性到字段的映射信息
    /// </summary>
    public class PropertyMapInfo
    {
        /// <summary>
        /// 列特性
        /// </summary>
        public ColumnAttribute ColumnAttribute
        {
            get;
            set;
        }
        /// <summary>
        /// 属性定义
        /// </summary>
        public PropertyInfo Property
        {
            get;
            set;
        }
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName
        {
            get;
            set;
        }
        /// <summary>
        /// Id特性
        /// </summary>
        public IdAttribute IdAttribute
        {
            // Null for properties that are not keys; TryAddField sets it only for properties
            // marked with Id.
            get;
            set;
        }
        /// <summary>
        /// 字段转换器
        /// </summary>
        public IFieldValueConverter ValueConverter
        {
            get;
            set;
        }
    }
}
