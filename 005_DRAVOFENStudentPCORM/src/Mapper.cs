/*
 * Wraps the static Mapper helpers in an instance bound to one entity type, so callers can hold one
 * object and build table SQL, insert and update SQL or commands, and entity objects without
 * repeating the type argument. Every method forwards unchanged to the Mapper member of the same
 * name, and the mapping info comes from one static field.
 */
using System.Data.Common;
using System.Data.SQLite;
using DRAVOFEN.Student.PC.ORM.Attributes;
using DRAVOFEN.Student.PC.ORM.Converter;

namespace DRAVOFEN.Student.PC.ORM
{
    public class Mapper<TEntity> : Mapper
    {
        /// <summary>
        /// A static field in a generic class exists once per closed type, so this is resolved once
        /// per TEntity and is shared by all instances.
        /// </summary>
        public static readonly ClassMapInfo ClassMapInfo = ORM.ClassMapInfo<TEntity>.Instance;
        public ClassMapInfo EntityInfo 
        {
            get
            {
                return ClassMapInfo;
            }
        }
        public string TableName
        {
            get
            {
                return EntityInfo.TableName;
            }
        }

        /// <summary>
        /// The instance members add no state or checks of their own; they only fix TEntity for the
        /// static calls.
        /// </summary>
        public string BuildCreateTableSql()
        {
            return Mapper.BuildCreateTableSql<TEntity>();
        }
        public string BuildAlertTableColumnSql()
        {
            return Mapper.BuildAlertTableColumnSql<TEntity>();
        }
        public TEntity[] CreateObjects(DbDataReader dataReader)
        {
            return Mapper.CreateObjects<TEntity>(dataReader);
        }
        public TEntity CreateObject(DbDataReader dataReader)
        {
            return Mapper.CreateObject<TEntity>(dataReader);
        }
        public SQLiteCommand BuildInsertCommand(TEntity obj, SQLiteTransaction trans)
        {
            return Mapper.BuildInsertCommand(obj, trans);
        }
        public SQLiteCommand BuildInsertOrUpdateCommand(TEntity obj, SQLiteTransaction trans)
        {
            return Mapper.BuildInsertOrUpdateCommand(obj, trans);
        }

        public SQLiteCommand BuildUpdateCommand(TEntity obj,string where,SQLiteTransaction trans)
        {
            return Mapper.BuildUpdateCommand(obj,where, trans);
        }

        public string BuildInsertSql(TEntity obj, out SQLiteParameter[] parameters)
        {
            return Mapper.BuildInsertSql(obj, out parameters);
        }
        public string BuildInsertOrUpdateSql(TEntity obj, out SQLiteParameter[] parameters)
        {
            return Mapper.BuildInsertOrUpdateSql(obj, out parameters);
        }
        public string BuildUpdateSql(TEntity obj, string where, out SQLiteParameter[] parameters)
        {
            return Mapper.BuildUpdateSql(obj, where, out parameters);
        }
    }
}
