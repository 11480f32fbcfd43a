/*
 * Shows the student's class, teacher, phone and review status, with buttons to quit the class or
 * go join one. LoadClass fetches the class on a worker task and posts ShowClass back to the UI
 * context. ShowClass uses HasClass to choose between the details and a hint, and it also shows the
 * join button after a failed review. Quitting asks for confirmation, calls QuitClass, then reloads
 * whatever the outcome.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 我的班级：显示所在班级与审核状态，可退出班级；未加入时可去加入班级
    /// </summary>
    public class FrmMyClass : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbClassName;
        private Label lbTeacher;
        private Label lbPhone;
        private Label lbStatus;
        /// <summary>
        /// Sits at the same spot as lbClassName (y 10); ShowClass leaves its text empty whenever
        /// the class labels are visible.
        /// </summary>
        private Label lbHint;
        private DravofenButton btnQuit;
        private DravofenButton btnJoin;

        public FrmMyClass()
        {
            InitializeComponent();
        }

        private void FrmMyClass_Load(object sender, EventArgs e)
        {
            LoadClass();
        }

        private void LoadClass()
        {
            lbHint.Text = "正在加载......";
            // The fetch runs off the UI thread; controls are touched only inside the callback
            // posted by App.PostContext.
            Task.Factory.StartNew(() =>
            {
                GetClassResponse cls = SingletonClass<AccountManager>.Instance.GetClass();
                App.PostContext(() => ShowClass(cls));
            });
        }

        private void ShowClass(GetClassResponse cls)
        {
            // When hasClass is false the || below short-circuits, so cls.Status is read only for a
            // non-null cls.
            bool hasClass = HasClass(cls);
            // One flag shows or hides all detail labels and the quit button together.
            lbClassName.Visible = lbTeacher.Visible = lbPhone.Visible = lbStatus.Visible = btnQuit.Visible = hasClass;
            // 审核失败时可重新申请
            btnJoin.Visible = !hasClass || cls.Status == ReviewStatus.审核失败;
            lbHint.Text = hasClass ? string.Empty : "您还没有加入班级";
            // Without a class, the labels keep their old text but stay hidden.
            if (!hasClass) return;
            lbClassName.Text = "班级：" + cls.ClassName;
            lbTeacher.Text = "老师：" + cls.Name;
            lbPhone.Text = "电话：" + cls.Phone;
            lbStatus.Text = "状态：" + cls.Status.ToDescr();
        }

        /// <summary>
        /// The student belongs to a class, or has applied to one: a class ID whose status is not 取消.
        /// </summary>
        public static bool HasClass(GetClassResponse cls)
        {
            // Examples: Guid.Empty gives false; a class ID with status 取消 gives false; a class ID
            // with 审核失败 gives true, so the details show alongside the join button.
            return cls != null && cls.ClassID != Guid.Empty && cls.Status != ReviewStatus.取消;
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            if (ConfirmDialog.Show("提示", "确定要退出班级吗？", 425, 284) != DialogResult.OK)
            {
                return;
            }
            // The tip shows only on success; the reload runs either way, so the view matches the
            // server's answer.
            if (SingletonClass<AccountManager>.Instance.QuitClass())
            {
                TipDialog.Show("已退出班级", 504, 406);
            }
            LoadClass();
        }

        private void btnJoin_Click(object sender, EventArgs e)
        {
            App.ShowView<FrmJoinClass>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label InfoLabel(string name, int y)
        {
            return new Label
            {
                AutoSize = true,
                Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.FromArgb(60, 60, 60),
                Location = new Point(20, y),
                Name = name
            };
        }

        /// <summary>
        /// Both buttons are created hidden at (20, 200); btnQuit is then moved to x 140, so when
        /// 审核失败 shows both, they sit side by side.
        /// </summary>
        private static DravofenButton ActionButton(string name, string text, EventHandler click)
        {
            var btn = new DravofenButton
            {
                Cursor = Cursors.Hand,
                Location = new Point(20, 200),
                Name = name,
                RoundedRadius = 10,
                Size = new Size(100, 34),
                Style = DravofenButtonStyle.Fill,
                Text = text,
                TextFont = new Font("微软雅黑", 10.5F),
                Visible = false
            };
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            this.lbHint = InfoLabel("lbHint", 10);
            this.lbClassName = InfoLabel("lbClassName", 10);
            this.lbTeacher = InfoLabel("lbTeacher", 55);
            this.lbPhone = InfoLabel("lbPhone", 100);
            this.lbStatus = InfoLabel("lbStatus", 145);
            this.btnQuit = ActionButton("btnQuit", "退出班级", this.btnQuit_Click);
            this.btnJoin = ActionButton("btnJoin", "加入班级", this.btnJoin_Click);
            this.SuspendLayout();
            // 
            // btnQuit
            // 
            this.btnQuit.Location = new Point(140, 200);
            // 
            // FrmMyClass
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.lbClassName);
            this.Controls.Add(this.lbTeacher);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnJoin);
            this.Name = "FrmMyClass";
            this.Size = new Size(524, 420);
            this.Load += new EventHandler(this.FrmMyClass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
