/*
 * Generic SQLite data access for one mapped entity type. Mapper<T> supplies the table name and
 * builds the create, insert, insert-or-update and update commands, and this base runs them. Each
 * operation gets a new connection through SafeConnection, which holds the DaoLock object for this
 * database path while the work runs, so calls through this class on the same file run one after
 * another. Inserts and updates go through ExecuteTransaction and commit or roll back as a whole.
 * Reads go through ExecuteReader and are buffered into arrays before the connection closes. The
 * constructor sets the path and mapper and, by default, creates the file and table before any
 * other call.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System;
using System.Data;
using System.IO;
using System.Data.Common;
using DRAVOFEN.Student.PC.ORM;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    /// <summary>
    /// ORM对象的Dao解耦
    /// </summary>
    public abstract class DaoBase<T>
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get{return EntityMapper.TableName;}
        }
        /// <summary>
        /// Dao构造函数
        /// </summary>
        /// <param name="dbFilePath"></param>
        /// <param name="isCreateTable"></param>
        public DaoBase(string dbFilePath, bool isCreateTable = true)
        {
            this.DbFilePhysicalPath = dbFilePath;
            this.EntityMapper = new Mapper<T>();
            if (isCreateTable)
            {
                this.CreateTable();
            }
        }

        /// <summary>
        /// 创建数据库文件及数据表
        /// </summary>
        protected virtual void CreateTable()
        {
            // The folder and the empty database file are created only when missing, so
            // constructing on an existing database keeps its data. The mapper's table SQL,
            // however, runs on every construction.
            string directory = Path.GetDirectoryName(DbFilePhysicalPath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            if (!File.Exists(DbFilePhysicalPath))
            {
                SQLiteConnection.CreateFile(DbFilePhysicalPath);
            }
            string sql = EntityMapper.BuildCreateTableSql();
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// DbFiel的物理绝对路径
        /// </summary>
        /// <returns></returns>
        protected string DbFilePhysicalPath
        {
            get; private set;
        }
        protected Mapper<T> EntityMapper
        {
            get;
            set;
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <returns></returns>
        protected string GetConnectionString()
        {
            // A plain SQLite connection string that holds only the file path; no other options are
            // set.
            return "data source=" + DbFilePhysicalPath;
        }

        /// <summary>
        /// 创建SQLiteConnection
        /// </summary>
        /// <returns></returns>
        protected SQLiteConnection Connection()
        {
            return new SQLiteConnection(GetConnectionString());
        }
        
        /// <summary>
        /// 安全的连接数据库
        /// </summary>
        /// <param name="action"></param>
        public void SafeConnection(Action<SQLiteConnection> action)
        {
            // The using covers the Lock call, so the connection is created before the lock is
            // taken and disposed after it is released. The action must open the connection itself.
            using(SQLiteConnection con = new SQLiteConnection(GetConnectionString()))
            Lock(()=>
            {
                action(con);
            });
        }
        /* Locks and then protects　*/
        protected void Lock(Action action)
        {
            // There is one shared lock object per exact path string, so every DAO on the same file
            // waits here, while DAOs on other files run in parallel.
            lock (DaoLock.AcquireLock(DbFilePhysicalPath))
            {
                action();
            }
        }
        public int ExecuteNonQuery(String sql)
        {
            // Returns the row count SQLite reports for the statement. The count is set inside the
            // callback, which runs synchronously before this return.
            int count = 0;
            SafeConnection(con =>
            {
                using (SQLiteCommand command = con.CreateCommand())
                {
                    con.Open();
                    command.CommandType = CommandType.Text;
                    command.CommandText = sql;
                    count = command.ExecuteNonQuery();
                }
            });
            return count;
        }

        public int GetCount(string where = null)
        {
            // A null or empty filter becomes WHERE 1, which SQLite treats as true, so GetCount()
            // counts every row.
            if (string.IsNullOrEmpty(where))
            {
                where = "1";
            }

            int count = 0;
            SafeConnection(con =>
            {
                using (SQLiteCommand command = con.CreateCommand())
                {
                    con.Open();
                    command.CommandType = CommandType.Text;
                    command.CommandText = string.Format("SELECT COUNT(*) FROM {0} WHERE {1}", TableName, where);

                    // SQLite returns COUNT(*) as a 64-bit integer, and Convert.ToInt32 narrows it
                    // for the int return.
                    count = Convert.ToInt32(command.ExecuteScalar());
                }
            });
            return count;
        }


        /// <summary>
        /// 事务执行
        /// </summary>
        /// <param name="action"></param>
        public void ExecuteTransaction(Action<SQLiteTransaction> action)
        {
            // The action is wrapped as a function that returns true, so both overloads share one
            // commit and rollback path.
            ExecuteTransaction<bool>(trans =>
            {
                action(trans);
                return true;
            });
        }

        public TResult ExecuteTransaction<TResult>(Func<SQLiteTransaction, TResult> func)
        {
            TResult retVal = default(TResult);
            SafeConnection(con =>
            {
                // trans stays null if Open or BeginTransaction throws, which is why the rollback
                // is guarded. A failing rollback is swallowed so that the exception from func is
                // the one thrown on.
                SQLiteTransaction trans = null;
                try
                {
                    con.Open();
                    trans = con.BeginTransaction();
                    // Commit happens only if func returns without throwing. Its return value is
                    // handed back after the connection and lock are released.
                    retVal = func(trans);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (trans != null)
                        trans.Rollback();
                    }
                    catch{ }
                    throw ex;
                }
            });
            return retVal;
        }

        public int Insert(params T[] objs)
        {
            // Uses the mapper's plain insert command for each object.
            return this.Insert(EntityMapper.BuildInsertCommand, objs);
        }

        public int Insert(Func<T, SQLiteTransaction, SQLiteCommand> buildSqlFunc, params T[] objs)
        {
            return ExecuteTransaction(trans =>
            {
                int count = 0;
                // This is looked up once per call. When the entity has an auto-increment key, each
                // command runs with ExecuteScalar, and the returned id is converted and written
                // into that object, so callers see the new keys once Insert returns.
                PropertyMapInfo incrementPrimaryKey = EntityMapper.EntityInfo.IncrementPrimaryKey;
                foreach (T obj in objs)
                {
                    using (SQLiteCommand cmd = buildSqlFunc(obj, trans))
                    {
                        //如果存在自增主键，则执行主键赋值
                        if (incrementPrimaryKey != null)
                        {
                            var id = cmd.ExecuteScalar();
                            var value= Mapper.GetFieldValue(incrementPrimaryKey, id);
                            incrementPrimaryKey.Property.SetValue(obj, value, null);
                        }
                        else
                        {
                            cmd.ExecuteNonQuery();
                        }
                        // Counts objects processed, not rows reported by SQLite. Any exception
                        // stops the loop and rolls back every insert of this call. An empty objs
                        // array commits an empty transaction and returns 0.
                        count++;
                    }
                }     
                return count;
            });
        }

        public int InsertOrUpdate(params T[] objs)
        {
            // Same loop as Insert but with the mapper's insert-or-update command, so the key
            // write-back applies here as well.
            return Insert(EntityMapper.BuildInsertOrUpdateCommand, objs);
        }

        public int Update(T obj, string where)
        {
            // Builds one UPDATE from the whole entity and the given WHERE text, and returns the
            // rows affected.
            return ExecuteTransaction(trans =>
            {
                int count = 0;
                using (SQLiteCommand cmd = EntityMapper.BuildUpdateCommand(obj, where, trans))
                {
                    count += cmd.ExecuteNonQuery();
                }
                return count;
            });
        }

        public int Update<TUpdate>(TUpdate obj, string @where)
        {
            // Uses the static mapper with this table's name, so obj can be a type other than T,
            // such as the anonymous objects TaskPaperDao passes.
            return ExecuteTransaction(trans =>
            {
                int count = 0;
                using (SQLiteCommand cmd = Mapper.BuildUpdateCommand(this.TableName, obj, where, trans))
                {
                    count += cmd.ExecuteNonQuery();
                }
                return count;
            });
        }

        public void ExecuteReader(string sql, Action<DbDataReader> action)
        {
            ExecuteReader(sql, null, action);
        }

        public void ExecuteReader(string sql, Dictionary<string, object> parameters, Action<DbDataReader> action)
        {
            SafeConnection(delegate(SQLiteConnection con)
            {
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    con.Open();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;

                    // Parameters are added only when given. Their keys carry the @ prefix used in
                    // the SQL, as in TaskPaperDao.GetByPaperId.
                    if (parameters != null)
                        cmd.AddParameters(parameters);

                    using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                    {
                        // The reader is valid only inside action. It is closed, and the connection
                        // released, as soon as action returns.
                        action(dataReader);
                    }
                }
            });
        }

        public IEnumerable<T> QueryWhere(string where, Dictionary<string, object> parameters=null )
        {
            // The where text goes in unchanged after WHERE. Values can be passed through
            // parameters and referred to by name.
            string sql = string.Format("SELECT * FROM `{0}` WHERE {1}", TableName, where);
            return Query<T>(sql, parameters);
        }

        /// <summary>
        /// 只查询T类型，禁止使用select *，请使用select a,b...
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public IEnumerable<T> Query(string sql, Dictionary<string, object> parameters = null)
        {
            return Query<T>(sql, parameters);
        }

        /// <summary>
        /// 请务必控制或确认返回T类型，禁止使用select *，请使用select a,b...
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public IEnumerable<TResult> Query<TResult>(string sql, Dictionary<string, object> parameters = null)
        {
            // Each row is mapped into TResult while the reader is open, and the list is copied to
            // an array, so the returned sequence needs no open connection. An empty result gives
            // an empty array.
            List<TResult> list = new List<TResult>();

            ExecuteReader(sql, parameters, delegate(DbDataReader dataReader)
            {
                while (dataReader.Read())
                {
                    list.Add(Mapper.CreateObject<TResult>(dataReader));
                }
            });

            return list.ToArray();
        }

        public IEnumerable<T> GetAll()
        {
            // Reads every row of the table through Query, so the whole table is buffered in
            // memory.
            return Query(string.Format("SELECT * FROM `{0}`", TableName));
        }

        public void Remove(string condition)
        {
            // 1=1 lets the condition be appended after AND. The condition text goes in unchanged.
            ExecuteNonQuery(string.Format("DELETE FROM `{0}` WHERE 1=1 AND {1}", TableName, condition));
        }
    }
}
