/*
 * Carries the textbook and the grade item chosen when the textbook is changed, as two read-only
 * values set once in the constructor.
 */
using System;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;

namespace DRAVOFEN.Student.PC.UI.UserControls.ucSubject
{
    /// <summary>
    /// 更换教材后选中的教材与年级
    /// </summary>
    public class SubjectStudyHeaderEventArgs : EventArgs
    {
        public SubjectStudyHeaderEventArgs(Material material, MaterialItem materialItem)
        {
            Material = material;
            MaterialItem = materialItem;
        }

        public Material Material { get; }

        public MaterialItem MaterialItem { get; }
    }
}
