/*
 * Shows one homework as a fixed 204x200 rounded card. When the control loads, its name, content,
 * end time, tags and action button are filled from the Homework property. Clicking the button
 * hands the homework id to the TaskController singleton. Homework has to be set before the control
 * is first loaded, because OnLoad reads it only at that point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// A homework entry on the homework page: its name, content, end time, tags and the action
    /// button, which opens the homework through TaskController.
    /// </summary>
    public class ucHomeworkItem : UserControl
    {
        /// <summary>
        /// 当前作业
        /// </summary>
        public HomeWorkVo Homework { get; set; }

        public ucHomeworkItem()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // OnLoad runs once, at first display, so a Homework assigned later is never shown; a
            // null Homework leaves the designer defaults and an empty tag strip.
            if (Homework == null)
                return;

            lbTaskName.Text = Homework.Name;
            lbContent.Text = Homework.Content;
            lbEndTime.Text = string.Format("截止时间：{0}", Homework.EndTime.ToString(Consts.TimeFormat));
            // A null Tags array is treated as empty. Each tag becomes an auto-sized white-text
            // label whose back colour is parsed from an HTML colour string such as "#FF0000".
            foreach (HomeWorkVo.HWTag tag in Homework.Tags ?? new HomeWorkVo.HWTag[0])
            {
                flpTags.Controls.Add(new Label
                {
                    AutoSize = true,
                    BackColor = ColorTranslator.FromHtml(tag.Color),
                    ForeColor = Color.White,
                    Margin = new Padding(2, 0, 2, 0),
                    Text = tag.Label
                });
            }
            // Without an Action the button keeps its designer colours and gets no text.
            if (Homework.Action != null)
            {
                btnOper.Text = Homework.Action.Label;
                // All three state colours get the same value, so the button keeps one colour on
                // hover and press.
                btnOper.BaseColor = btnOper.MouseBaseColor = btnOper.DownBaseColor = AppHelper.GetButtonBackColor(Homework.Action.Style);
            }
        }

        private void btnOper_Click(object sender, EventArgs e)
        {
            // Only the homework id is passed on, to the TaskController singleton's TaskDetails.
            SingletonClass<TaskController>.Instance.TaskDetails(Homework.Id);
        }

        private DRAVOFEN.UI.Custom.DravofenPanel pnlContainer;
        private Label lbTaskName;
        private Label lbContent;
        private FlowLayoutPanel flpTags;
        private Label lbEndTime;
        private DRAVOFEN.Student.PC.UI.Components.StudentPCButton btnOper;

        private void InitializeComponent()
        {
            this.pnlContainer = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbTaskName = new Label();
            this.lbContent = new Label();
            this.flpTags = new FlowLayoutPanel();
            this.lbEndTime = new Label();
            this.btnOper = new DRAVOFEN.Student.PC.UI.Components.StudentPCButton();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderColor = Color.FromArgb(225, 220, 220);
            this.pnlContainer.BorderLineStyle = ButtonBorderStyle.None;
            this.pnlContainer.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlContainer.BorderWidth = new Padding(0);
            this.pnlContainer.Controls.Add(this.lbTaskName);
            this.pnlContainer.Controls.Add(this.lbContent);
            this.pnlContainer.Controls.Add(this.flpTags);
            this.pnlContainer.Controls.Add(this.lbEndTime);
            this.pnlContainer.Controls.Add(this.btnOper);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Radius = 20;
            this.pnlContainer.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlContainer.Size = new Size(204, 200);
            // 
            // lbTaskName
            // 
            this.lbTaskName.AutoEllipsis = true;
            this.lbTaskName.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTaskName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbTaskName.Location = new Point(19, 20);
            this.lbTaskName.Name = "lbTaskName";
            this.lbTaskName.Size = new Size(164, 24);
            this.lbTaskName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbContent
            // 
            this.lbContent.AutoEllipsis = true;
            this.lbContent.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbContent.Location = new Point(19, 50);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(164, 40);
            this.lbContent.TextAlign = ContentAlignment.TopCenter;
            // 
            // flpTags
            // 
            this.flpTags.Location = new Point(19, 94);
            this.flpTags.Name = "flpTags";
            this.flpTags.Size = new Size(164, 22);
            // 
            // lbEndTime
            // 
            this.lbEndTime.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbEndTime.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbEndTime.Location = new Point(19, 120);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new Size(164, 20);
            this.lbEndTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnOper
            // 
            this.btnOper.BackColor = Color.Transparent;
            this.btnOper.BorderColor = Color.Transparent;
            this.btnOper.Cursor = Cursors.Hand;
            this.btnOper.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOper.ForeColor = Color.White;
            this.btnOper.InnerBorderColor = Color.Transparent;
            this.btnOper.IsDrawGlass = false;
            this.btnOper.Location = new Point(29, 150);
            this.btnOper.Name = "btnOper";
            this.btnOper.Radius = 15;
            this.btnOper.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOper.Size = new Size(146, 32);
            this.btnOper.UseVisualStyleBackColor = false;
            this.btnOper.Click += new EventHandler(this.btnOper_Click);
            // 
            // ucHomeworkItem
            // 
            this.Controls.Add(this.pnlContainer);
            this.Name = "ucHomeworkItem";
            this.Size = new Size(204, 200);
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
