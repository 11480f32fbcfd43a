/*
 * The practice view, with a left menu of subjects and a right content panel listing the papers of
 * the selected subject. On Load, ShowData fills the menu from the keys of PracticeHelper.DataDic
 * and loads the remembered subject, or the first one. LoadSubjectPaper marks the chosen menu item
 * and builds the paper list on a background task. It then returns to the UI thread through
 * App.SafeInvoke to fill the content. The shared PageWait covers the view while this work runs and
 * is hidden once the content is built.
 */
using CCWin;
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.Pages;
using System.Threading.Tasks;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    /// <summary>
    /// 练习册界面的主界面
    /// </summary>
    public class frmPracticeMain : View2
    {
        /// <summary>
        /// Created once in the constructor and kept hidden. ShowWait and HideWait only change
        /// whether it is visible.
        /// </summary>
        private PageWait _pageWait;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlMenu;
        private FlowLayoutPanel pnlMenuList;
        private FlowLayoutPanel pnlContent;

        public frmPracticeMain()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
           
            // Added after the panels, so it sits behind them in z-order. BringToFront in ShowWait
            // is what puts it on top.
            _pageWait = new PageWait { Dock = DockStyle.Fill };
            this.Controls.Add(_pageWait);
            _pageWait.Visible = false;
        }

        private void ShowWait()
        {
            _pageWait.BringToFront();
            _pageWait.Visible = true;
        }
        private void HideWait()
        {
            _pageWait.Visible = false;
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            ShowWait();
            var result = PracticeHelper.DataDic.Keys;
            App.SafeInvoke(this, () =>
            {
                if (result == null || result.Count() < 1)
                {
                    // With no subjects, every control of the view is removed, the menu, the
                    // content and the wait page included. They are replaced by a single no-data
                    // control.
                    this.Controls.Clear();
                    Control con = AppHelper.GetNoData(pnlContent.Width, 500, "暂时没有练习");
                    con.Dock = DockStyle.Fill;
                    this.Controls.Add(con);
                    return;
                }
                pnlMenuList.SuspendLayout();
                pnlMenuList.Controls.Clear();
                foreach (var item in result)
                {
                    ucSubjectMenu con = new ucSubjectMenu(item);
                    // Each lambda captures its own foreach subject, so clicking an item loads that
                    // item's subject.
                    con.SubjectClick = () =>
                    {
                        LoadSubjectPaper(item);
                    };
                    pnlMenuList.Controls.Add(con);
                }
                pnlMenuList.ResumeLayout();
                // A subject chosen earlier is kept when ShowData runs again. The first key is used
                // only while no subject is set.
                if (_CurSubject == null)
                {
                    _CurSubject = result.FirstOrDefault();
                }
                LoadSubjectPaper(_CurSubject);
            });
        }

        private SubjectDisplayEntity _CurSubject = null;

        /// <summary>
        /// 显示选中科目下的
        /// </summary>
        /// <param name="entity"></param>
        private void LoadSubjectPaper(SubjectDisplayEntity entity)
        {
            // A null subject or one with an empty ID is ignored, and the selection and content
            // stay as they were.
            if (entity == null || entity.Id == Guid.Empty)
            {
                return;
            }
            _CurSubject = entity;
            // Only ucSubjectMenu children are touched. The item whose subject ID matches is marked
            // as chosen and every other item is cleared.
            foreach (var item in pnlMenuList.Controls)
            {
                var con = item as ucSubjectMenu;
                if (con != null)
                {
                    con.IsChoice = con.Subject.Id == entity.Id;
                }
            }

            // The paper lookup runs off the UI thread. All control changes are sent back through
            // App.SafeInvoke.
            Task.Factory.StartNew(() =>
            {
                var papers = PracticeHelper.InitPracticePapers(entity);
                App.SafeInvoke(this, () =>
                {
                    pnlContent.SuspendLayout();
                    pnlContent.Controls.Clear();
                    // The summary is added first and stays at the top even when there are no
                    // papers.
                    var summary = new ucSubjectSummary(entity);
                    summary.Dock = DockStyle.Top;
                    pnlContent.Controls.Add(summary);
                    if (papers == null || papers.Count() < 1)
                    {
                        Control con = AppHelper.GetNoData(pnlContent.Width, 500, "没有可用的内容");
                        con.Dock = DockStyle.Fill;
                        pnlContent.Controls.Add(con);
                        pnlContent.ResumeLayout();
                        HideWait();
                        return;
                    }

                    foreach (var item in papers)
                    {
                        // A top-down flow does not stretch its items, so the width is set by hand.
                        // At the initial panel width of 595, each item gets 565.
                        var con = new ucSubjectItem(item) { Width = pnlContent.Width - 30 };
                        pnlContent.Controls.Add(con);
                    }
                    pnlContent.ResumeLayout();
                    HideWait();
                });
            });

        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void frmPracticeMain_Load(object sender, EventArgs e)
        {
            this.ShowData();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMenu = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlMenuList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlContent = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.BorderColor = System.Drawing.Color.Empty;
            this.pnlMenu.BorderLineStyle = ButtonBorderStyle.Solid;
            this.pnlMenu.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlMenu.BorderWidth = new Padding(0, 0, 1, 0);
            this.pnlMenu.Controls.Add(this.pnlMenuList);
            this.pnlMenu.Dock = DockStyle.Left;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Padding = new Padding(0, 10, 0, 0);
            this.pnlMenu.Radius = 0;
            this.pnlMenu.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlMenu.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlMenu.Size = new System.Drawing.Size(275, 535);
            this.pnlMenu.TabIndex = 0;
            // 
            // pnlMenuList
            // 
            this.pnlMenuList.AutoScroll = true;
            this.pnlMenuList.Dock = DockStyle.Fill;
            this.pnlMenuList.FlowDirection = FlowDirection.TopDown;
            this.pnlMenuList.Location = new System.Drawing.Point(0, 10);
            this.pnlMenuList.Margin = new Padding(0);
            this.pnlMenuList.Name = "pnlMenuList";
            this.pnlMenuList.Size = new System.Drawing.Size(275, 525);
            this.pnlMenuList.TabIndex = 1;
            this.pnlMenuList.WrapContents = false;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.FlowDirection = FlowDirection.TopDown;
            this.pnlContent.Location = new System.Drawing.Point(275, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(595, 535);
            this.pnlContent.TabIndex = 1;
            this.pnlContent.WrapContents = false;
            // 
            // frmPracticeMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlMenu);
            this.Name = "frmPracticeMain";
            this.Size = new System.Drawing.Size(870, 535);
            this.Load += new EventHandler(this.frmPracticeMain_Load);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
