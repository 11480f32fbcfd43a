/*
 * Builds the study cards for one unit: a word card with one image button per part, and a text card
 * with one stacked row per part. Each card shows the unit title, grows to fit the items it
 * creates, and is sized once in its constructor. When the unit carries a Permission that denies
 * access, the card's controls go through ControlStyle.SetEnable, the charge icon is shown, and a
 * transparent overlay is added. Clicks then raise the content-charge prompt instead of opening a
 * part. Each image button loads its picture asynchronously and opens practice details through
 * TaskController unless it is locked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls.ucSubject
{
    /// <summary>
    /// Unit card whose flow panel holds one UcSubjectWordImageButton per part of the given
    /// WordUnitItem.
    /// </summary>
    public class UcSubjectStudyWordPanel : UserControl
    {
        private WordUnitItem _wordUnitItem;
        private IContainer components;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private Label label2;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox picCharge;

        public UcSubjectStudyWordPanel(WordUnitItem wordUnitItem)
        {
            InitializeComponent();
            _wordUnitItem = wordUnitItem;
            label2.Text = _wordUnitItem.Title;
            InitData();
        }
        void InitData()
        {
            // Layout is suspended while the buttons are added, so the flow panel arranges them
            // once on ResumeLayout.
            flowLayoutPanel1.SuspendLayout();
            foreach (var part in _wordUnitItem.Parts)
            {
                // Each button carries the unit ID and part ID, with a label that puts the word
                // total on a second line.
                var item = new UcSubjectWordImageButton(
                    new SubjectPaperEntity
                    {
                        MIVOTOPaperId = _wordUnitItem.ID,
                        PartId = part.ID,
                        PaperName = $"{part.Name}\n（{part.Total}词）",
                        ShowPaperName = $"{this._wordUnitItem.Title} {part.Name}",
                        Type = PaperType.spokenPart
                    }, part.Image);
                flowLayoutPanel1.Controls.Add(item);
            }
            // Estimates the row count from roughly 135 px per button against the card's current
            // width. For example, 6 buttons at width 686 give 810 / 686 = 1, plus 1, so 2 rows and
            // 260 px added. With no parts, row is still 1.
            int row = flowLayoutPanel1.Controls.Count * 135 / this.Width + 1;
            this.Height += row == 1 ? 130 : (row * 130);
            flowLayoutPanel1.ResumeLayout();

            // A null Permission counts as open content.
            if (_wordUnitItem.Permission != null && !_wordUnitItem.Permission.AllowAccess)
            {
                // SetEnable is applied to every child before the card panel is re-enabled below,
                // so the card itself can still take clicks.
                new ControlStyle().SetEnable(this.Controls);
                var p = new Panel
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Dock = DockStyle.Fill
                };
                p.Click += Panel_Click;
                picCharge.Visible = true;
                dravofenPanel3.Enabled = true;
                dravofenPanel3.Controls.Add(p);
                // Added last, the overlay lies under the disabled parts, and Mono hands a click on
                // a disabled control to its nearest enabled parent, this card: it prompts as well.
                dravofenPanel3.Click += Panel_Click;
            }
        }
        /// <summary>
        /// picCharge is made visible only in the locked branch, so this handler prompts only for a
        /// locked unit and otherwise does nothing.
        /// </summary>
        void Panel_Click(object sender, EventArgs e)
        {
            if (picCharge.Visible)
            {
                SingletonClass<VipPopManager>.Instance.VipAlert(PopType.ContentCharge);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.picCharge = new System.Windows.Forms.PictureBox();
            this.dravofenPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel3.BorderColor = System.Drawing.Color.FromArgb(225, 220, 220);
            this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.picCharge);
            this.dravofenPanel3.Controls.Add(this.flowLayoutPanel1);
            this.dravofenPanel3.Controls.Add(this.label2);
            this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new System.Drawing.Point(10, 0);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Padding = new System.Windows.Forms.Padding(10);
            this.dravofenPanel3.Radius = 20;
            this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel3.Size = new System.Drawing.Size(666, 100);
            this.dravofenPanel3.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(26, 53);
            this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(616, 20);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(22, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 21);
            this.label2.TabIndex = 11;
            this.label2.Text = "Unit 1";
            // 
            // picCharge
            // 
            this.picCharge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picCharge.Image = Properties.Resources.charge;
            this.picCharge.Location = new System.Drawing.Point(643, 15);
            this.picCharge.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picCharge.Name = "picCharge";
            this.picCharge.Size = new System.Drawing.Size(10, 13);
            this.picCharge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCharge.TabIndex = 4;
            this.picCharge.TabStop = false;
            this.picCharge.Visible = false;
            // 
            // UcSubjectStudyWordPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dravofenPanel3);
            this.Name = "ucSubjectStudyWordPanel";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.Size = new System.Drawing.Size(686, 100);
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).EndInit();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Text-unit card that stacks one ucSubjectItem per part vertically under the title instead of
    /// using a flow panel.
    /// </summary>
    public class UcSubjectStudyTextPanel : UserControl
    {
        WordUnitItem _textUnitItem;
        private IContainer components;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private Label label2;
        private PictureBox picCharge;

        public UcSubjectStudyTextPanel(WordUnitItem textUnitItem)
        {
            InitializeComponent();
            _textUnitItem = textUnitItem;
            label2.Text = _textUnitItem.Title;
            InitData();
        }
        void InitData()
        {
            // The first row starts at (15, 60), below the title label at y 22.
            int px = 15, py = 60;
            dravofenPanel3.SuspendLayout();
            foreach (var model in _textUnitItem.Parts)
            {
                var ucItem = new ucSubjectItem(new SubjectPaperEntity
                {
                    AreaID = Guid.Empty,
                    Completed = false,
                    MIVOTOPaperId = model.ID,
                    Locked = false,
                    PaperName = model.Name,
                    ShowPaperName = model.Name,
                    TaskLogId = null,
                    Type = PaperType.imitateRead,
                    UserScore = null,
                })
                {
                    // Anchoring left and right lets each row stretch with the card while keeping
                    // its top position.
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Location = new System.Drawing.Point(px, py)
                };
                // py accumulates item heights, so it ends as 60 plus their sum. For example, three
                // 40 px rows give py = 180 and the control height becomes 200.
                py += ucItem.Height;
                dravofenPanel3.Controls.Add(ucItem);
            }
            dravofenPanel3.Height += py;
            dravofenPanel3.ResumeLayout();
            this.Height = py + 20;

            if (_textUnitItem.Permission != null && !_textUnitItem.Permission.AllowAccess)
            {
                new ControlStyle().SetEnable(this.Controls);
                var p = new Panel
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Dock = DockStyle.Fill
                };
                p.Click += Panel_Click;
                picCharge.Visible = true;
                // Re-enabled after SetEnable so that the overlay and the card's own Click handler
                // receive clicks.
                dravofenPanel3.Enabled = true;
                dravofenPanel3.Controls.Add(p);
                dravofenPanel3.Click += Panel_Click;
            }
        }
        /// <summary>
        /// Prompts only when the charge icon is visible, which happens only for a locked unit.
        /// </summary>
        void Panel_Click(object sender, EventArgs e)
        {
            if (picCharge.Visible)
            {
                SingletonClass<VipPopManager>.Instance.VipAlert(PopType.ContentCharge);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.picCharge = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dravofenPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel3.BorderColor = System.Drawing.Color.FromArgb(225, 220, 220);
            this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.picCharge);
            this.dravofenPanel3.Controls.Add(this.label2);
            this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new System.Drawing.Point(5, 0);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Padding = new System.Windows.Forms.Padding(10);
            this.dravofenPanel3.Radius = 20;
            this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel3.Size = new System.Drawing.Size(630, 90);
            this.dravofenPanel3.TabIndex = 1;
            // 
            // picCharge
            // 
            this.picCharge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picCharge.Image = Properties.Resources.charge;
            this.picCharge.Location = new System.Drawing.Point(607, 14);
            this.picCharge.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picCharge.Name = "picCharge";
            this.picCharge.Size = new System.Drawing.Size(10, 13);
            this.picCharge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCharge.TabIndex = 3;
            this.picCharge.TabStop = false;
            this.picCharge.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(22, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 21);
            this.label2.TabIndex = 11;
            this.label2.Text = "Unit 1";
            // 
            // UcSubjectStudyTextPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dravofenPanel3);
            this.Name = "UcSubjectStudyTextPanel";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(640, 90);
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).EndInit();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Picture tile with a caption for one part. A click opens practice details for its entity, or
    /// prompts for payment when the charge icon is shown.
    /// </summary>
    public class UcSubjectWordImageButton : UserControl
    {
        SubjectPaperEntity _entity;
        private IContainer components;
        private DRAVOFEN.UI.Custom.DravofenPictureBox dravofenPictureBox1;
        private Label label1;
        private PictureBox picCharge;

        /// <summary>
        /// picUrl is loaded asynchronously, and the designer's refresh image shows until the load
        /// finishes.
        /// </summary>
        public UcSubjectWordImageButton(SubjectPaperEntity entity, string picUrl)
        {
            InitializeComponent();
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            _entity = entity;
            // Overrides the designer's WaitOnLoad = true before the load starts.
            dravofenPictureBox1.WaitOnLoad = false;
            dravofenPictureBox1.LoadAsync(picUrl);
        }
        /// <summary>
        /// Runs after the asynchronous load: it grays the image, sets its height to 90, then
        /// centres it. With a parent width of 130 and an image width of 120, x is 5.
        /// </summary>
        private void dravofenPictureBox1_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            new ControlStyle().SetPictureBoxImageToGray(this.dravofenPictureBox1);
            AppHelper.SetPicHeight(this.dravofenPictureBox1, 90);
            dravofenPictureBox1.Location = new System.Drawing.Point((dravofenPictureBox1.Parent.Width - dravofenPictureBox1.Width) / 2, 0);
        }
        /// <summary>
        /// Fills the caption and wiring at Load time rather than in the constructor. It returns
        /// early with no click handler when the entity is null.
        /// </summary>
        private void UcSubjectWordImageButton_Load(object sender, EventArgs e)
        {
            if (_entity == null) return;
            label1.Text = _entity.PaperName;
            // The icon's visibility stands in for the locked state, and the click handler below
            // reads it back.
            picCharge.Visible = _entity.Locked;
            picCharge.Parent = this;
            if (_entity.Completed)
            {
                // A completed part gets a check mark appended to its caption.
                label1.Text += " √ ";
            }
            this.dravofenPictureBox1.LoadCompleted += dravofenPictureBox1_LoadCompleted;
            // The handler checks picCharge at click time, so a locked tile never reaches
            // SubjectPracticeDetails.
            AppHelper.SetControlEvent(this, (s, evt) =>
            {
                if (this.picCharge.Visible)
                {
                    SingletonClass<VipPopManager>.Instance.VipAlert(PopType.ContentCharge);
                    return;
                }
                SingletonClass<TaskController>.Instance.SubjectPracticeDetails(_entity);
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.picCharge = new System.Windows.Forms.PictureBox();
            this.dravofenPictureBox1 = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picCharge
            // 
            this.picCharge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picCharge.Image = Properties.Resources.charge;
            this.picCharge.Location = new System.Drawing.Point(117, 94);
            this.picCharge.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.picCharge.Name = "picCharge";
            this.picCharge.Size = new System.Drawing.Size(10, 13);
            this.picCharge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCharge.TabIndex = 2;
            this.picCharge.TabStop = false;
            // 
            // dravofenPictureBox1
            // 
            this.dravofenPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dravofenPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dravofenPictureBox1.BorderColor = System.Drawing.Color.Transparent;
            this.dravofenPictureBox1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPictureBox1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPictureBox1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dravofenPictureBox1.Image = Properties.Resources.refresh;
            this.dravofenPictureBox1.InitialImage = Properties.Resources.refresh;
            this.dravofenPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.dravofenPictureBox1.Name = "dravofenPictureBox1";
            this.dravofenPictureBox1.Radius = 0;
            this.dravofenPictureBox1.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPictureBox1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPictureBox1.Size = new System.Drawing.Size(130, 90);
            this.dravofenPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.dravofenPictureBox1.TabIndex = 0;
            this.dravofenPictureBox1.TabStop = false;
            this.dravofenPictureBox1.WaitOnLoad = true;
            // 
            // UcSubjectWordImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picCharge);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dravofenPictureBox1);
            this.Name = "UcSubjectWordImageButton";
            this.Size = new System.Drawing.Size(130, 130);
            this.Load += new System.EventHandler(this.UcSubjectWordImageButton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
