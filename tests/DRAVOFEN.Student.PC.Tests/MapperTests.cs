/*
 * Exercises the generic mapper against throwaway SQLite files. Each test creates its table from
 * the mapper's create-table SQL, then runs the insert, update or insert-or-update commands the
 * mapper builds, each inside its own transaction. It then reads rows back through CreateObjects
 * and compares fields. Open, Execute and Read are the shared helpers. Every test gets its own
 * database file, so the only state the tests share is the Guid converter registered in the static
 * constructor.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Student.PC.ORM;
using DRAVOFEN.Student.PC.ORM.Converter;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    public class MapperTests
    {
        /// <summary>
        /// Registering the Guid converter before any Mapper is created lets Guid properties such as
        /// LogId and ContentID be written and read back; it runs once for the class.
        /// </summary>
        static MapperTests()
        {
            // As DRAVOFENServer.Init does before any Dao is used.
            Mapper.RegisterFieldValueConverter(typeof(Guid), ConverterFactory.Get(typeof(GuidConverter)));
        }

        [Fact]
        public void Po_WithGuidDateEnumDecimal_InsertsUpdatesAndReadsBack()
        {
            var mapper = new Mapper<RecordDetailPo>();
            using (var con = Open(mapper))
            {
                var po = new RecordDetailPo { LogId = Guid.NewGuid(), PaperType = PaperType.听说, TotalScore = 12.5m, Status = LogStatus.计分中, IsSubmit = true, CreateTime = new DateTime(2024, 5, 6, 7, 8, 9) };
                Execute(con, t => mapper.BuildInsertCommand(po, t));
                po.TotalScore = 7.25m;
                po.Status = LogStatus.已完成;
                // The where clause names row 1, which the later check on row.Id confirms is the id
                // the insert got in the new table.
                Execute(con, t => mapper.BuildUpdateCommand(po, "`id` = @id", t).AddParameter("@id", 1));

                // Reading back after the update checks that the Guid, both enums, the decimal, the
                // bool and the DateTime all survive a round trip, and that they hold the updated
                // values rather than the inserted ones.
                var row = Read(con, mapper, "WHERE `log_id` = @id", new SQLiteParameter("@id", po.LogId.ToString())).Single();
                Assert.Equal(1, row.Id);
                Assert.Equal(po.LogId, row.LogId);
                Assert.Equal(PaperType.听说, row.PaperType);
                Assert.Equal(7.25m, row.TotalScore);
                Assert.Equal(LogStatus.已完成, row.Status);
                Assert.True(row.IsSubmit);
                Assert.Equal(po.CreateTime, row.CreateTime);
            }
        }

        [Fact]
        public void InsertOrUpdate_ReplacesTheRowWithTheSameKey()
        {
            var mapper = new Mapper<TaskContentPo>();
            using (var con = Open(mapper))
            {
                var po = new TaskContentPo { ContentID = Guid.NewGuid(), MD5 = "old" };
                Execute(con, t => mapper.BuildInsertOrUpdateCommand(po, t));
                po.MD5 = "new";
                Execute(con, t => mapper.BuildInsertOrUpdateCommand(po, t));

                // An empty where clause selects the whole table, so Single proves the second call
                // replaced the row instead of adding one.
                var row = Read(con, mapper, "").Single();
                Assert.Equal(po.ContentID, row.ContentID);
                Assert.Equal("new", row.MD5);
            }
        }

        /// <summary>
        /// Creates a uniquely named database file in the temp folder and returns the connection
        /// already open; the caller's using block disposes it.
        /// </summary>
        static SQLiteConnection Open<T>(Mapper<T> mapper)
        {
            var path = Path.Combine(Path.GetTempPath(), "orm-" + Guid.NewGuid().ToString("N") + ".db");
            SQLiteConnection.CreateFile(path);
            var con = new SQLiteConnection("data source=" + path);
            con.Open();
            // The table is created on every start, so the second run must do nothing.
            for (int i = 0; i < 2; i++)
            {
                using (var cmd = new SQLiteCommand(mapper.BuildCreateTableSql(), con))
                    cmd.ExecuteNonQuery();
            }
            return con;
        }

        /// <summary>
        /// Hands the builder the transaction its command must join, runs the command and commits;
        /// if the command throws, disposing the uncommitted transaction rolls it back.
        /// </summary>
        static void Execute(SQLiteConnection con, Func<SQLiteTransaction, SQLiteCommand> build)
        {
            using (var trans = con.BeginTransaction())
            {
                using (var cmd = build(trans))
                    cmd.ExecuteNonQuery();
                trans.Commit();
            }
        }

        /// <summary>
        /// Selects every column of the mapper's back-quoted table, appends the where text as given,
        /// and lets the mapper turn the reader's rows into T objects.
        /// </summary>
        static T[] Read<T>(SQLiteConnection con, Mapper<T> mapper, string where, params SQLiteParameter[] values)
        {
            using (var cmd = new SQLiteCommand("SELECT * FROM `" + mapper.TableName + "` " + where, con).AddParameters(values))
            using (var reader = cmd.ExecuteReader())
                return mapper.CreateObjects(reader);
        }
    }
}
