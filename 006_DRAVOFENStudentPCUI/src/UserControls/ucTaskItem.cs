/*
 * Shows one homework task as a card and sets what its action button does. OnLoad drives the work:
 * it calls LoadTaskInfo to fill the icon, title, paper name, deadline and the new and charge
 * markers, then overrides the button's text and colors and rewires its click. The button either
 * starts the task through TaskHelper or opens frmTaskView to review it. Clicking the card selects
 * it, and a static field shared by every instance lets the previously selected card lose its
 * highlight border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRAVOFEN.UI;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Components;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Student.PC.UI.TaskLayout;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class ucTaskItem : UserControl
    {
        /// <summary>
        /// 当前任务
        /// </summary>
        public UserTaskLogItem CurTask { get; set; }

        /// <summary>
        /// Copied from the task in LoadTaskInfo and read only there, to choose the provisional
        /// button text.
        /// </summary>
        private TaskAction m_Action;

        /// <summary>
        /// Static, so a click on one card can reset the border of whichever card, in any instance,
        /// was selected before.
        /// </summary>
        static DravofenPanel _CurrentSelectItem;

        public ucTaskItem()
        {
            InitializeComponent();

            Padding = new Padding(0, 0, 0, 0);
            Margin = new Padding(0, 0, 0, 0);
            BackgroundImageLayout = ImageLayout.Stretch;

            // Only direct children of pnlContainer forward their clicks, including btnOper; picVip
            // and lbContent sit inside flowLayoutPanel1 and are not wired here.
            foreach (var c in pnlContainer.Controls)
            {
                var control = c as Control;
                if (control != null)
                    control.Click += (s, e) => pnlContainer_Click(pnlContainer, e);
            }
        }

        private void LoadTaskInfo()
        {
            if (CurTask == null)
                return;

            SetPic(CurTask.Type);

            lbTaskName.Text = CurTask.Title;

            // The helper shortens the paper name to a length of 20 before it is shown.
            lbContent.Text = MIVOTOUtils.getStringofGivenLength(CurTask.PaperName, 20);

            var invalidTime = TimeUntils.TimeByUnixSeconds(CurTask.InvalidTime);
            // The new badge shows only while the deadline is still ahead and TaskLogID equals the
            // default Guid.
            picNew.Visible = DateTime.Now < invalidTime && CurTask.TaskLogID == new Guid();
            lbInvalidTime.Text = string.Format("截止时间：{0}", invalidTime.ToString(Consts.TimeFormat));
            picVip.Visible = CurTask.IsChargePaper;

            // This text is provisional: OnLoad overwrites it in every case except an unfinished,
            // unexpired task that is not ZW.
            m_Action = CurTask.Action.Type;
            if (m_Action == TaskAction.MakePaper)
            {
                if (CurTask.EndTime > 0)
                {
                    btnOper.Text = "查看作业";
                }
                else
                {
                    btnOper.Text = "继续做作业";
                }
            }
            else if (m_Action == TaskAction.Pack)
            {
                btnOper.Text = "查看作业";
            }

            // Centers the auto-sized flow panel, for example (204 - 85) / 2 = 59, and clamps to 0
            // when the panel is wider than the control.
            var x = (this.Width - flowLayoutPanel1.Width) / 2;
            if (x < 0) x = 0;
            flowLayoutPanel1.Location = new Point(x, flowLayoutPanel1.Location.Y);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (CurTask == null)
                return;

            LoadTaskInfo();
            // Both handlers are removed first, so the designer's wiring or a repeated load cannot
            // stack them; ZW tasks end up with no click handler at all.
            btnOper.Click -= btnOper_Click;
            btnOper.Click -= OpenAnalysisList;

            if (CurTask.Type == DRAVOFEN.Student.PC.Model.PaperType.ZW)
            {
                btnOper.Text = "请在手机端完成";
                btnOper.DownBaseColor = btnOper.BaseColor = btnOper.MouseBaseColor = Color.White;
                btnOper.BorderColor = Color.FromArgb(152, 178, 202);
                btnOper.ForeColor = Color.FromArgb(152, 178, 202);
            }
            else
            {
                if (CurTask.EndTime > 0)
                {
                    btnOper.Text = "查看作业";
                    btnOper.Click += OpenAnalysisList;
                }
                else
                {

                    // An expired but unfinished task gets orange colors and make-up text, yet
                    // still opens through btnOper_Click.
                    if (TimeUntils.TimeByUnixSeconds(CurTask.InvalidTime) < DateTime.Now)
                    {
                        btnOper.BaseColor = Color.FromArgb(255, 153, 51);
                        btnOper.MouseBaseColor = Color.FromArgb(255, 151, 43);
                        btnOper.DownBaseColor = Color.FromArgb(250, 151, 35);
                        btnOper.Text = "补做作业";
                    }
                    btnOper.Click += btnOper_Click;
                }
            }
        }

        /// <summary>
        /// 根据试卷类型选择图片
        /// </summary>
        /// <param name="_Type"></param>
        private void SetPic(DRAVOFEN.Student.PC.Model.PaperType _Type)
        {
            switch (_Type)
            {
                case DRAVOFEN.Student.PC.Model.PaperType.DC:
                    picType.Image = Resources.zy_dc_icon;
                    break;
                case DRAVOFEN.Student.PC.Model.PaperType.KW:
                    picType.Image = Resources.zy_kw_icon;
                    break;
                case DRAVOFEN.Student.PC.Model.PaperType.TS:
                    picType.Image = Resources.zy_ts_icon;
                    break;
                case DRAVOFEN.Student.PC.Model.PaperType.DXT:
                    picType.Image = Resources.zy_dx_icon;
                    break;
                case DRAVOFEN.Student.PC.Model.PaperType.ZW:
                    picType.Image = Resources.zy_zw_icon;
                    break;
            }
        }

        /// <summary>
        /// 进入作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOper_Click(object sender, EventArgs e)
        {
            TaskHelper.InitTask(CurTask);
        }

        private void pnlContainer_Click(object sender, EventArgs e)
        {
            // Restores the default border on the card selected before.
            if (_CurrentSelectItem != null)
                _CurrentSelectItem.BorderColor = Color.FromArgb(225, 220, 220);

            // A sender that is not a panel still clears the old highlight but selects nothing.
            var fm = sender as DravofenPanel;
            if (fm != null)
            {
                _CurrentSelectItem = fm;
                _CurrentSelectItem.BorderColor = Color.FromArgb(56, 184, 254);
            }
        }


        void OpenAnalysisList(object sender, EventArgs e)
        {
            // Opens the task view initialized with this card's task so the finished work can be
            // reviewed.
            App.ShowView<frmTaskView>(v =>
            {
                v.Init(CurTask);

            });
        }

    }
}
