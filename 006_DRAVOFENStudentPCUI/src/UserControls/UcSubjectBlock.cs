/*
 * Builds one catalog section: a heading from the entity's CatalogName, and a flow panel holding
 * one UcSubjectBlockItem tile per child paper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcSubjectBlock : UserControl
    {
        /// <summary>
        /// 新建 <see cref="UcSubjectBlock"/>
        /// </summary>
        public UcSubjectBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="item"></param>
        public UcSubjectBlock(SubjectPaperEntity item) :
            this()
        {
            // A null entity leaves the placeholder heading and an empty flow panel.
            if (item == null)
            {
                return;
            }
            this.lbName.Text = item.CatalogName;
            List<SubjectPaperEntity> papers = item.Papers;
            // With no child papers, only the heading is set.
            if (papers == null || papers.Count < 1)
            {
                return;
            }

            this.flpBlocks.Controls.Clear();
            // Tiles are added in list order, each built from the paper's type, both ids and
            // display name, with 5-pixel inner padding on the left and right.
            foreach (var pItem in papers)
            {
                //逐个创建控件
                UcSubjectBlockItem paperTile = new UcSubjectBlockItem(type: pItem.Type,
                    subContentId: pItem.SubjectPaperId,
                    id: pItem.MIVOTOPaperId,
                    title: pItem.ShowPaperName)
                {
                    Padding = new Padding(5, 0, 5, 0)
                };
                this.flpBlocks.Controls.Add(paperTile);
            }
        }
    }
}
