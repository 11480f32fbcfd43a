/*
 * Builds a collapsible side list of question groups with scores. SetGroups clears the list, then
 * calls AddGroup for each group, which adds a header row and one clickable row per question. It
 * also collects every question row in m_QuestionPanels, and it selects the first row. SelectItem
 * keeps exactly one row highlighted and raises ItemSelected with that row as the sender; the row's
 * Tag holds its QuestionVo. QuestionGroupTitle draws each row as a title on the left and a score
 * on the right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.UI.Custom;
using Gdu.WinFormUI.MyGraphics;
using Gdu.WinFormUI;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    public class QuestionGroupPanel : UserControl
    {
        public QuestionGroupPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets all runtime state but does not raise ItemSelected, so listeners keep whatever row
        /// was last reported.
        /// </summary>
        public void ClearGroups()
        {
            pnlGroup.Controls.Clear();
            m_QuestionPanels.Clear();
            this.questionGroups = null;
            m_CurrentSelectedItem = null;
        }

        private void SelectFirst()
        {
            var first = m_QuestionPanels.FirstOrDefault();
            if (first != null)
            {
                SelectItem(first);
            }
        }

        /// <summary>
        /// Clears the highlight on the previous row before setting the new one, so at most one row
        /// has IsAction set.
        /// </summary>
        private void SelectItem(QuestionGroupTitle item)
        {
            if (m_CurrentSelectedItem != null)
            {
                m_CurrentSelectedItem.IsAction = false;
            }

            m_CurrentSelectedItem = item;
            m_CurrentSelectedItem.IsAction = true;

            // The sender is the row control, and listeners read the question from its Tag.
            if (ItemSelected != null)
            {
                ItemSelected(item, EventArgs.Empty);
            }
        }

        public void SetGroups(IEnumerable<QuestionGroupVo> groups)
        {
            // In DesignMode nothing is cleared, so the designer's sample rows stay and any new
            // groups are added after them.
            if (!DesignMode)
            {
                pnlGroup.Controls.Clear();
                ClearGroups();
            }

            questionGroups = groups;
            // A null sequence still leaves the list empty, because it was cleared above.
            if (questionGroups == null)
            {
                return;
            }

            pnlGroup.SuspendLayout();
            foreach (var groupVo in questionGroups)
            {
                var groupPanel = new Panel();
                
                AddGroup(groupVo, groupPanel);
                groupPanel.AutoSize = true;
                groupPanel.Dock = DockStyle.Top;
                
                pnlGroup.Controls.Add(groupPanel);
                // With Dock Top, the control at child index 0 is docked last. Moving each new
                // panel to index 0 therefore places it below the earlier ones, so groups appear in
                // enumeration order.
                pnlGroup.Controls.SetChildIndex(groupPanel, 0);
            }
            // This raises ItemSelected during SetGroups whenever at least one question row exists.
            SelectFirst();
            pnlGroup.ResumeLayout(false);
            pnlGroup.PerformLayout();
        }

        public void AddGroup(QuestionGroupVo groupVo, Panel groupPanel)
        {
            // The header row sets no IsButton, so it gets no hover or press effect and never joins
            // m_QuestionPanels.
            var qstGroup = new QuestionGroupTitle
            {
                Dock = DockStyle.Top,
                Font = new Font("微软雅黑", 10.5F),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size(195, 32),
            };
            if (!string.IsNullOrEmpty(groupVo.Title))
            {
                qstGroup.Title = groupVo.Title;
            }
            else
            {
                qstGroup.Title = groupVo.QuesTip;
            }
            
            // With TotalScore null, the header shows only its title, and Score later receives the
            // group sum.
            qstGroup.TotalScore = null;

           
            var childPanel = new Panel();
            childPanel.AutoSize = true;
            childPanel.Dock = DockStyle.Fill;
            childPanel.Margin = new Padding(0);
            childPanel.Padding = new Padding(8, 0, 8, 0);

            // childPanel is added before the header, so the header gets the higher index and docks
            // at the top first, and childPanel fills the space left below it.
            groupPanel.Controls.Add(childPanel);
            groupPanel.Controls.Add(qstGroup);

            // Clicking the header collapses or expands this group's question rows.
            qstGroup.Click += (sender, e) =>
             {
                 childPanel.Visible = !childPanel.Visible;
             };

             decimal totalScore = 0;

             foreach (var questionVo in groupVo.Questions)
             {
                 // Questions without items are skipped, so they get no row and add nothing to the
                 // group score.
                 if (questionVo.Items != null && questionVo.Items.Count() > 0)
                 {
                     var questionPanel = new QuestionGroupTitle();
                     string rangeText;
                     // Items with numbers 3 and 4 give "3-4", and a single item numbered 7 gives
                     // "7". Min and Max are used, so item order does not matter.
                     var min = questionVo.Items.Min(p => p.Number);
                     
                     if (questionVo.Items != null && questionVo.Items.Count() > 1)
                     {
                         var max = questionVo.Items.Max(p => p.Number);
                         rangeText = string.Format("{0}-{1}", min, max);
                     }
                     else
                     {
                         rangeText = min.ToString();
                     }
                     questionPanel.Dock = DockStyle.Top;

                     questionPanel.Font = new Font("微软雅黑", 10F);
                     questionPanel.ForeColor = Color.FromArgb(102, 102, 102);
                     questionPanel.IsButton = true;
                     questionPanel.Margin = new Padding(0);
                     // Score is what the user earned, and TotalScore is the maximum available,
                     // each summed over the question's items.
                     questionPanel.Score = questionVo.Items.Sum(p => p.UserScore);
                     questionPanel.Title = rangeText;
                     questionPanel.TotalScore = questionVo.Items.Sum(p => p.Score);
                     questionPanel.Size = new Size(187, 28);
                     questionPanel.Click += QuestionItem_Click;

                     questionPanel.Tag = questionVo;

                     // The first item's Type decides how this question adds to the group score.
                     var itemType = questionVo.Items.FirstOrDefault().Type;
                     if (itemType == QuestionType.OptionalTopic || itemType == QuestionType.OptionalQuestion)
                     {
                         // Optional questions take the larger of the running total and this score,
                         // while others add to it. For example, two optional questions scoring 4
                         // and 6 give 6, but two ordinary ones give 10.
                         totalScore = totalScore > questionPanel.Score ? totalScore : questionPanel.Score;
                     }
                     else
                     {
                         totalScore += questionPanel.Score;
                     }

                     m_QuestionPanels.Add(questionPanel);
                     childPanel.Controls.Add(questionPanel);
                     // As with the groups, index 0 keeps the question rows in input order from top
                     // to bottom.
                     childPanel.Controls.SetChildIndex(questionPanel, 0);
                 }
             }
             qstGroup.Score = totalScore;
        }

        public event EventHandler ItemSelected;

        void QuestionItem_Click(object sender, EventArgs e)
        {
            var btn = (QuestionGroupTitle)sender;
            SelectItem(btn);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bordered card with a header label. pnlGroup holds the groups, and the sample
        /// rows inside it are removed at runtime by SetGroups.
        /// </summary>
        private void InitializeComponent()
        {
            this.dravofenPanel1 = new DravofenPanel();
            this.panel5 = new Panel();
            this.pnlGroup = new Panel();
            this.panel2 = new Panel();
            this.questionGroupTitle1 = new QuestionGroupTitle();
            this.questionGroupTitle2 = new QuestionGroupTitle();
            this.questionGroupTitle3 = new QuestionGroupTitle();
            this.questionGroupTitle4 = new QuestionGroupTitle();
            this.questionGroupTitle5 = new QuestionGroupTitle();
            this.dravofenPanel5 = new DravofenPanel();
            this.label6 = new Label();
            this.dravofenPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.dravofenPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.AutoSize = true;
            this.dravofenPanel1.BorderColor = Color.FromArgb(239, 239, 239);
            this.dravofenPanel1.BorderLineStyle = ButtonBorderStyle.Solid;
            this.dravofenPanel1.BorderType = ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new Padding(1);
            this.dravofenPanel1.Controls.Add(this.panel5);
            this.dravofenPanel1.Controls.Add(this.dravofenPanel5);
            this.dravofenPanel1.Dock = DockStyle.Fill;
            this.dravofenPanel1.Location = new Point(0, 0);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Padding = new Padding(0, 0, 0, 10);
            this.dravofenPanel1.Radius = 10;
            this.dravofenPanel1.RadiusBackColor = Color.White;
            this.dravofenPanel1.RoundStyle = RoundStyle.All;
            this.dravofenPanel1.Size = new Size(195, 192);
            this.dravofenPanel1.TabIndex = 34;
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.BackColor = Color.Transparent;
            this.panel5.Controls.Add(this.pnlGroup);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 30);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(195, 152);
            this.panel5.TabIndex = 35;
            // 
            // pnlGroup
            // 
            this.pnlGroup.AutoSize = true;
            this.pnlGroup.Controls.Add(this.panel2);
            this.pnlGroup.Controls.Add(this.questionGroupTitle5);
            this.pnlGroup.Dock = DockStyle.Top;
            this.pnlGroup.Location = new Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new Size(195, 152);
            this.pnlGroup.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.questionGroupTitle1);
            this.panel2.Controls.Add(this.questionGroupTitle2);
            this.panel2.Controls.Add(this.questionGroupTitle3);
            this.panel2.Controls.Add(this.questionGroupTitle4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 32);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(8, 0, 8, 0);
            this.panel2.Size = new Size(195, 120);
            this.panel2.TabIndex = 34;
            // 
            // questionGroupTitle1
            // 
            this.questionGroupTitle1.BorderColor = Color.Empty;
            this.questionGroupTitle1.BorderLineStyle = ButtonBorderStyle.None;
            this.questionGroupTitle1.BorderType = ButtonBorderType.Rectangle;
            this.questionGroupTitle1.BorderWidth = new Padding(0);
            this.questionGroupTitle1.Dock = DockStyle.Top;
            this.questionGroupTitle1.Font = new Font("微软雅黑", 10F);
            this.questionGroupTitle1.ForeColor = Color.FromArgb(102, 102, 102);
            this.questionGroupTitle1.IsAction = false;
            this.questionGroupTitle1.IsButton = true;
            this.questionGroupTitle1.Location = new Point(8, 90);
            this.questionGroupTitle1.Margin = new Padding(0);
            this.questionGroupTitle1.Name = "questionGroupTitle1";
            this.questionGroupTitle1.Radius = 0;
            this.questionGroupTitle1.RadiusBackColor = Color.Empty;
            this.questionGroupTitle1.RoundStyle = RoundStyle.None;
            this.questionGroupTitle1.Score = 3m;
            this.questionGroupTitle1.Size = new Size(179, 30);
            this.questionGroupTitle1.TabIndex = 37;
            this.questionGroupTitle1.Title = "7-8";
            this.questionGroupTitle1.TotalScore = 3m;
            // 
            // questionGroupTitle2
            // 
            this.questionGroupTitle2.BorderColor = Color.Empty;
            this.questionGroupTitle2.BorderLineStyle = ButtonBorderStyle.None;
            this.questionGroupTitle2.BorderType = ButtonBorderType.Rectangle;
            this.questionGroupTitle2.BorderWidth = new Padding(0);
            this.questionGroupTitle2.Dock = DockStyle.Top;
            this.questionGroupTitle2.Font = new Font("微软雅黑", 10F);
            this.questionGroupTitle2.ForeColor = Color.FromArgb(102, 102, 102);
            this.questionGroupTitle2.IsAction = false;
            this.questionGroupTitle2.IsButton = true;
            this.questionGroupTitle2.Location = new Point(8, 60);
            this.questionGroupTitle2.Margin = new Padding(0);
            this.questionGroupTitle2.Name = "questionGroupTitle2";
            this.questionGroupTitle2.Radius = 0;
            this.questionGroupTitle2.RadiusBackColor = Color.Empty;
            this.questionGroupTitle2.RoundStyle = RoundStyle.None;
            this.questionGroupTitle2.Score = 3m;
            this.questionGroupTitle2.Size = new Size(179, 30);
            this.questionGroupTitle2.TabIndex = 36;
            this.questionGroupTitle2.Title = "5-6";
            this.questionGroupTitle2.TotalScore = 3m;
            // 
            // questionGroupTitle3
            // 
            this.questionGroupTitle3.BorderColor = Color.Empty;
            this.questionGroupTitle3.BorderLineStyle = ButtonBorderStyle.None;
            this.questionGroupTitle3.BorderType = ButtonBorderType.Rectangle;
            this.questionGroupTitle3.BorderWidth = new Padding(0);
            this.questionGroupTitle3.Dock = DockStyle.Top;
            this.questionGroupTitle3.Font = new Font("微软雅黑", 10F);
            this.questionGroupTitle3.ForeColor = Color.FromArgb(102, 102, 102);
            this.questionGroupTitle3.IsAction = false;
            this.questionGroupTitle3.IsButton = true;
            this.questionGroupTitle3.Location = new Point(8, 30);
            this.questionGroupTitle3.Margin = new Padding(0);
            this.questionGroupTitle3.Name = "questionGroupTitle3";
            this.questionGroupTitle3.Radius = 0;
            this.questionGroupTitle3.RadiusBackColor = Color.Empty;
            this.questionGroupTitle3.RoundStyle = RoundStyle.None;
            this.questionGroupTitle3.Score = 3m;
            this.questionGroupTitle3.Size = new Size(179, 30);
            this.questionGroupTitle3.TabIndex = 35;
            this.questionGroupTitle3.Title = "3-4";
            this.questionGroupTitle3.TotalScore = 3m;
            // 
            // questionGroupTitle4
            // 
            this.questionGroupTitle4.BorderColor = Color.Empty;
            this.questionGroupTitle4.BorderLineStyle = ButtonBorderStyle.None;
            this.questionGroupTitle4.BorderType = ButtonBorderType.Rectangle;
            this.questionGroupTitle4.BorderWidth = new Padding(0);
            this.questionGroupTitle4.Dock = DockStyle.Top;
            this.questionGroupTitle4.Font = new Font("微软雅黑", 10F);
            this.questionGroupTitle4.ForeColor = Color.FromArgb(102, 102, 102);
            this.questionGroupTitle4.IsAction = false;
            this.questionGroupTitle4.IsButton = true;
            this.questionGroupTitle4.Location = new Point(8, 0);
            this.questionGroupTitle4.Margin = new Padding(0);
            this.questionGroupTitle4.Name = "questionGroupTitle4";
            this.questionGroupTitle4.Radius = 0;
            this.questionGroupTitle4.RadiusBackColor = Color.Empty;
            this.questionGroupTitle4.RoundStyle = RoundStyle.None;
            this.questionGroupTitle4.Score = 3m;
            this.questionGroupTitle4.Size = new Size(179, 30);
            this.questionGroupTitle4.TabIndex = 34;
            this.questionGroupTitle4.Title = "1-2";
            this.questionGroupTitle4.TotalScore = 3m;
            // 
            // questionGroupTitle5
            // 
            this.questionGroupTitle5.BorderColor = Color.Empty;
            this.questionGroupTitle5.BorderLineStyle = ButtonBorderStyle.None;
            this.questionGroupTitle5.BorderType = ButtonBorderType.Rectangle;
            this.questionGroupTitle5.BorderWidth = new Padding(0);
            this.questionGroupTitle5.Dock = DockStyle.Top;
            this.questionGroupTitle5.Font = new Font("微软雅黑", 10.5F);
            this.questionGroupTitle5.ForeColor = Color.FromArgb(51, 51, 51);
            this.questionGroupTitle5.IsAction = false;
            this.questionGroupTitle5.IsButton = false;
            this.questionGroupTitle5.Location = new Point(0, 0);
            this.questionGroupTitle5.Margin = new Padding(0);
            this.questionGroupTitle5.Name = "questionGroupTitle5";
            this.questionGroupTitle5.Radius = 0;
            this.questionGroupTitle5.RadiusBackColor = Color.Empty;
            this.questionGroupTitle5.RoundStyle = RoundStyle.None;
            this.questionGroupTitle5.Score = 10m;
            this.questionGroupTitle5.Size = new Size(195, 32);
            this.questionGroupTitle5.TabIndex = 33;
            this.questionGroupTitle5.Title = "听后选择";
            this.questionGroupTitle5.TotalScore = 10.11m;
            // 
            // dravofenPanel5
            // 
            this.dravofenPanel5.BorderColor = Color.FromArgb(235, 235, 235);
            this.dravofenPanel5.BorderLineStyle = ButtonBorderStyle.Solid;
            this.dravofenPanel5.BorderType = ButtonBorderType.Rectangle;
            this.dravofenPanel5.BorderWidth = new Padding(0, 0, 0, 1);
            this.dravofenPanel5.Controls.Add(this.label6);
            this.dravofenPanel5.Dock = DockStyle.Top;
            this.dravofenPanel5.Location = new Point(0, 0);
            this.dravofenPanel5.Name = "dravofenPanel5";
            this.dravofenPanel5.Radius = 0;
            this.dravofenPanel5.RadiusBackColor = Color.Empty;
            this.dravofenPanel5.RoundStyle = RoundStyle.None;
            this.dravofenPanel5.Size = new Size(195, 30);
            this.dravofenPanel5.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 10.5F);
            this.label6.Location = new Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "试题分析";
            // 
            // QuestionGroupPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.dravofenPanel1);
            this.Name = "QuestionGroupPanel";
            this.Size = new Size(195, 192);
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.dravofenPanel5.ResumeLayout(false);
            this.dravofenPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private DravofenPanel dravofenPanel1;
        private Panel panel5;
        private Panel pnlGroup;
        private Panel panel2;
        private QuestionGroupTitle questionGroupTitle1;
        private QuestionGroupTitle questionGroupTitle2;
        private QuestionGroupTitle questionGroupTitle3;
        private QuestionGroupTitle questionGroupTitle4;
        private QuestionGroupTitle questionGroupTitle5;
        private DravofenPanel dravofenPanel5;
        private Label label6;

        /// <summary>
        /// This holds every clickable question row across all groups, in creation order, and
        /// SelectFirst picks from it.
        /// </summary>
        private List<QuestionGroupTitle> m_QuestionPanels = new List<QuestionGroupTitle>();
        private QuestionGroupTitle m_CurrentSelectedItem;
        private IEnumerable<QuestionGroupVo> questionGroups;
    }

    /// <summary>
    /// 题目分组标题
    /// </summary>
    public class QuestionGroupTitle : DravofenPanel
    {
        /// <summary>
        /// These string formats are static, so all rows share them; the static constructor centres
        /// both formats vertically.
        /// </summary>
        private static StringFormat titleStringFormat = new StringFormat();
        /// <summary>
        /// The right-to-left direction lays out the score text from the right edge of ScoreRect.
        /// </summary>
        private static StringFormat scoreStringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

        private static Color actionColor = Color.FromArgb(49, 150, 232);
        private static Color hoverColor = Color.FromArgb(100, 200, 200, 200);

        static QuestionGroupTitle()
        {
            titleStringFormat.LineAlignment = StringAlignment.Center;
            scoreStringFormat.LineAlignment = StringAlignment.Center;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var titleRect = TitleRect;
            var scoreRect = ScoreRect;

            // Moving both text rectangles by one pixel while the mouse is pressed gives a pressed
            // look.
            if (m_IsMouseDown)
            {
                titleRect.Offset(1, 1);
                scoreRect.Offset(1, 1);
            }

            using (var brush = new SolidBrush(IsAction ? actionColor : ForeColor))
            {
                // A TotalScore of 3 shows as "3" and one of 10.11 shows as "10.11", while Score
                // uses N2, so 3 shows as "3.00".
                var titleText = TotalScore.HasValue ?
                    string.Format("{0} {1}分", Title, TotalScore.Value.ToString("0.##")) : Title;

                e.Graphics.DrawString(titleText, Font, brush, titleRect, titleStringFormat);
                e.Graphics.DrawString(Score.ToString("N2") + "分", Font, brush, scoreRect, scoreStringFormat);
            }
        }
        /// <summary>
        /// Holds the BackColor from before the hover so that OnMouseLeave can restore it.
        /// </summary>
        Color backColor;
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (IsButton)
            {
                backColor = this.BackColor;
                this.BackColor = hoverColor;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (IsButton)
            {
                this.BackColor = backColor;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (IsButton)
            {
                m_IsMouseDown = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (IsButton)
            {
                m_IsMouseDown = false;
                Invalidate();
            }
        }

        /// <summary>
        /// For a 187×28 row, TitleRect is (5, 5, 117, 18) and ScoreRect is (122, 5, 60, 18), with
        /// the score column fixed at m_ScoreWidth.
        /// </summary>
        private Rectangle TitleRect
        {
            get
            {
                int x = m_Padding;
                int y = m_Padding;
                int width = Width - m_ScoreWidth - m_Padding * 2;
                int height = Height - m_Padding * 2;
                return new Rectangle(x, y, width, height);
            }
        }

        private Rectangle ScoreRect
        {
            get
            {
                int x = Width - m_ScoreWidth - m_Padding;
                int y = m_Padding;
                int width = m_ScoreWidth;
                int height = Height - m_Padding * 2;
                return new Rectangle(x, y, width, height);
            }
        }

        public string Title
        {
            get { return title; }
            // Each setter repaints the row so that changes show at once.
            set
            {
                title = value;
                Invalidate();
            }
        }

        public decimal Score
        {
            get { return score; }
            set
            {
                score = value;
                Invalidate();
            }
        }

        public decimal? TotalScore
        {
            get { return totalScore; }
            set
            {
                totalScore = value;
                Invalidate();
            }
        }

        public bool IsAction
        {
            get { return isAction; }
            set
            {
                // The repaint happens only when the value actually changes, so deselecting rows
                // that are already unselected costs nothing.
                if (isAction != value)
                {
                    isAction = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// IsButton turns on the hover colour and the pressed offset.
        /// </summary>
        public bool IsButton { get; set; }

        private int m_ScoreWidth = 60;
        private int m_Padding = 5;

        private bool m_IsMouseDown;
        private string title;
        public decimal score;
        private decimal? totalScore;
        private bool isAction;
    }
}
