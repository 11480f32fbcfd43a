/*
 * Gives each DAO type one shared Instance on the configured database file, whose table is created
 * when that instance is built.
 */
namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class GeneralDaoBase<TEntity, TDao>:DaoBase<TEntity>
            where TDao:new()
    {
        protected GeneralDaoBase()
            : base(Setting.DbPath, true)
        {
        }
        public readonly static TDao Instance = new TDao();
    }
}
