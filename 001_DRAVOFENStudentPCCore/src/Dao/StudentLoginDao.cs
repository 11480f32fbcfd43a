/*
 * Reads and saves student login records and treats the highest Id as the most recent login.
 */
using System;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    /// <summary>
    /// 学生表
    /// </summary>
    public class StudentLoginDao : GeneralDaoBase<StudentLoginPo, StudentLoginDao>
    {
        /// <summary>
        /// 获取最后的登陆用户
        /// </summary>
        /// <returns></returns>
        public StudentLoginPo GetLastStudent()
        {
            // Loads every row and sorts in memory; an empty table yields an unsaved record stamped
            // with the current time instead of null.
            return GetAll().OrderByDescending(p => p.Id).FirstOrDefault() ?? new StudentLoginPo { LoginTime = DateTime.Now };
        }

        public void Save(StudentLoginPo pro)
        {
            if (pro.Id > 0)
                this.Update(pro, String.Format(@" id = {0}", pro.Id));
            else
                this.Insert(new[] { pro });
        }
    }
}
