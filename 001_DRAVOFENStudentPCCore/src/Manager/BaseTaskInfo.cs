/*
 * Base for task records that carry a paper's file data and a name; Dispose does nothing here and
 * is virtual so derived tasks can release their own resources.
 */
using DRAVOFEN.Student.PC.Model;
using System;
using DRAVOFEN.Student.PC.Core.PaperResolve.V2;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class BaseTaskInfo : IDisposable
    {
        /// <summary>
        /// 试卷数据
        /// </summary>
        internal PaperFileInfo PaperInfo { get; set; }


        /// <summary>
        /// 试卷路径
        /// </summary>
        public string Name { get; set; }

        public virtual void Dispose()
        {
        }
    }
}
