/*
 * Stores task answers in their mapped table. Saving inserts or updates by key, reading returns
 * every stored answer, and deleting removes rows whose id equals the answer's Id, quoted as text
 * in the filter.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using DRAVOFEN.Student.PC.ORM;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class TaskAnswerDao : GeneralDaoBase<TaskAnswerPo, TaskAnswerDao>
    {
        public IEnumerable<TaskAnswerPo> GetAllAnswer()
        {
            return this.GetAll();
        }

        public void SaveAnswer(TaskAnswerPo pro)
        {
            this.InsertOrUpdate( pro);
        }

        public void DeleteAnswer(TaskAnswerPo pro)
        {
            string where = string.Format("id = '{0}'", pro.Id);
            this.Remove(where);
        }
    }
}
