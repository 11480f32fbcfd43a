/*
 * Extension helpers that bind SQLite commands to a transaction and add parameters fluently,
 * returning the command so that calls can be chained.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace DRAVOFEN.Student.PC.ORM
{
    public static class SQLiteExpansion
    {
        public static SQLiteCommand Command(this SQLiteTransaction trans,string cmdText="")
        {
            // The command shares the transaction's connection and is enlisted in it, so its
            // statements run inside that transaction.
            return new SQLiteCommand()
            {
                CommandType= System.Data.CommandType.Text,
                CommandText= cmdText,
                Connection= trans.Connection,
                Transaction= trans
            };
        }
        public static int ExecuteNonQuery(this SQLiteTransaction trans,SQLiteCommand cmd)
        {
            // Rebinds any command, even one built elsewhere, to this transaction's connection
            // before running it, and returns the affected row count from ExecuteNonQuery.
            cmd.Connection = trans.Connection;
            cmd.Transaction = trans;
            return cmd.ExecuteNonQuery();
        }

        public static void Add(this SQLiteParameterCollection parameterCollection, string paramName, object value)
        {
            parameterCollection.Add(new SQLiteParameter(paramName, value));
        }
        public static SQLiteCommand AddParameter(this SQLiteCommand cmd, string paramName, object value)
        {
            cmd.Parameters.Add(paramName, value);
            return cmd;
        }

        public static SQLiteCommand AddParameters(this SQLiteCommand cmd, params SQLiteParameter[] parameters)
        {
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        public static SQLiteCommand AddParameters(this SQLiteCommand cmd,IDictionary<string,object> parameters)
        {
            // Each key becomes the parameter name exactly as written, so keys must match the
            // placeholders in the command text, including the prefix.
            foreach (var item in parameters)
            {
                cmd.AddParameter(item.Key,item.Value);
            }
            return cmd;
        }
    }
}
