/*
 * Shows one square, clickable tile for a paper. The four constructor values are captured by the
 * title label's click handler. A click either shows a tip for unsupported types, or rebuilds a
 * SubjectPaperEntity from those values and hands it to the TaskController singleton. The
 * parameterless constructor attaches no handler, so such a tile does nothing when clicked.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcSubjectBlockItem : UserControl
    {
        /// <summary>
        /// 新建 <see cref="UcSubjectBlockItem"/>
        /// </summary>
        public UcSubjectBlockItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="type">类型。</param>
        /// <param name="subContentId">SubjectPaperId。</param>
        /// <param name="id"><see cref="MIVOTOPaperEntity.MIVOTOPaperId"/>。</param>
        /// <param name="title">标题。</param>
        public UcSubjectBlockItem(
            PaperType type,
            Guid subContentId,
            Guid id,
            string title) :
            this()
        {
            // Long titles are cut with an ellipsis, because the label has AutoEllipsis on.
            this.lbTitle.Text = title;

            // The label fills the tile, so a click anywhere on it lands in this handler.
            this.lbTitle.Click += (s, e) =>
            {
                // Only MIVOTO papers open; any other type just shows a tip.
                if (type != PaperType.MIVOTO)
                {
                    //判断是否支持其他题型，不是的话就提示
                    TipDialog.Show(msg: "不支持其他题型");
                    return;
                }

                // Only these four fields are filled; every other property of the entity keeps its
                // default.
                SubjectPaperEntity paper = new SubjectPaperEntity()
                {
                    Type = type,
                    SubjectPaperId = subContentId,
                    MIVOTOPaperId = id,
                    ShowPaperName = title
                };
                SingletonClass<TaskController>.Instance.SubjectPracticeDetails(paper);
            };
        }
    }
}
