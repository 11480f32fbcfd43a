/*
 * Looks up local task records and their detail rows by task log ID. The ID is bound in its default
 * string form, so the stored column must hold the same text. The record lookup keeps the first
 * match, while the detail lookup returns every row not marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    /// <summary>
    /// 任务记录（每个任务日志一行）
    /// </summary>
    public class TaskRecordDao : GeneralDaoBase<RecordPo, TaskRecordDao>
    {
        public RecordPo GetByLogId(Guid logId)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@logId", logId.ToString() }
            };
            return QueryWhere("`log_id` = @logId", dic).FirstOrDefault();
        }
    }

    /// <summary>
    /// 任务记录明细（每道题、每个作答环节一行）
    /// </summary>
    public class TaskRecordDetailDao : GeneralDaoBase<RecordDetailPo, TaskRecordDetailDao>
    {
        public RecordDetailPo[] GetByLogId(Guid logId)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@logId", logId.ToString() }
            };
            return QueryWhere("`log_id` = @logId AND `is_delete` = 0", dic).ToArray();
        }
    }
}
