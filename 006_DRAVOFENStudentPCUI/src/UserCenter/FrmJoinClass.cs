/*
 * Lets a logged-in student join a class in two steps. First, a teacher is looked up by the key
 * typed in, which fills the class drop-down and unlocks the join panel. Then the student picks a
 * class, checks their name, exam number and sex, and submits. OnActive resets the page each time
 * it is shown and prefills the personal fields from the current login. Joining calls
 * AccountManager in a fixed order (name check, join request, saving personal info, refreshing user
 * and VIP info), stops at the first failure with a message in lbMsg, and on success returns to the
 * user center.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 加入班级：按老师ID或手机号找到老师，选班级，填姓名后申请加入
    /// </summary>
    public class FrmJoinClass : View2
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbTitle;
        private Label lbTeacherKey;
        private TextBox tbTeacher;
        private DravofenButton btnFind;
        private Label lbTeacher;
        /// <summary>
        /// Holds every control of the second step; it stays disabled until a lookup returns at
        /// least one class, so no join can start without a class list.
        /// </summary>
        private Panel pnlJoin;
        private Label lbClass;
        private ComboBox cbClass;
        private Label lbName;
        private TextBox tbName;
        private Label lbExamNo;
        private TextBox tbExamNo;
        private Label lbSex;
        private RadioButton rbBoy;
        private RadioButton rbGirl;
        private DravofenButton btnJoin;
        private Label lbMsg;
        private Label lbBack;

        public FrmJoinClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页面是缓存复用的，每次显示都从查找老师开始
        /// </summary>
        protected override void OnActive()
        {
            base.OnActive();
            // The chained assignment clears all three texts at once, and dropping the data source
            // empties the class list from an earlier lookup.
            tbTeacher.Text = lbTeacher.Text = lbMsg.Text = string.Empty;
            cbClass.DataSource = null;
            pnlJoin.Enabled = false;
            var user = SingletonClass<SystemManager>.Instance.CurrentLogin;
            // With no login, the name, exam number and sex fields keep whatever they last held.
            if (user == null) return;
            tbName.Text = user.Name;
            tbExamNo.Text = user.ExamNO;
            // Only Girl ticks rbGirl; any other value falls to rbBoy, so exactly one option ends
            // up ticked.
            rbGirl.Checked = user.Sex == EnumSex.Girl;
            rbBoy.Checked = !rbGirl.Checked;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            lbMsg.Text = lbTeacher.Text = string.Empty;
            // Each lookup locks the panel first, so after a failed lookup any earlier class list
            // can't be used.
            pnlJoin.Enabled = false;
            try
            {
                ValidateTeacherResponse teacher = SingletonClass<AccountManager>.Instance.ValidateTeacher(tbTeacher.Text.Trim());
                // A null response, a missing list and an empty list are all reported as no classes
                // found.
                if (teacher == null || teacher.Items == null || teacher.Items.Length < 1)
                {
                    lbMsg.Text = "没有找到该老师的班级";
                    return;
                }
                lbTeacher.Text = string.Format("老师：{0}    学校：{1}", teacher.TeacherName, teacher.TeacherSchool);
                // Each bound ClassItem shows its Name, and its ClassID serves as the value.
                cbClass.DisplayMember = "Name";
                cbClass.ValueMember = "ClassID";
                cbClass.DataSource = teacher.Items;
                pnlJoin.Enabled = true;
            }
            catch (Exception ex)
            {
                // Lookup errors show their message here instead of leaving the click handler.
                lbMsg.Text = ex.Message;
            }
        }

        private void btnJoin_Click(object sender, EventArgs e)
        {
            lbMsg.Text = string.Empty;
            // SelectedItem is the bound ClassItem itself; it is null when no lookup has filled the
            // list.
            var item = cbClass.SelectedItem as ValidateTeacherResponse.ClassItem;
            var name = tbName.Text.Trim();
            if (item == null)
            {
                lbMsg.Text = "请选择班级";
                return;
            }
            if (string.IsNullOrEmpty(name))
            {
                lbMsg.Text = "请输入姓名";
                tbName.Focus();
                return;
            }
            try
            {
                var account = SingletonClass<AccountManager>.Instance;
                string msg = null;
                // A clash is reported both by the return value and by msg, filled through ref; a
                // clash stops before any join request is sent.
                if (account.ExistsStudentName(item.ClassID, name, ref msg))
                {
                    lbMsg.Text = msg;
                    return;
                }
                // Null means the join call failed; otherwise the status tells whether the student
                // joined at once or awaits review.
                ReviewStatus? status = account.JoinClass(item.ClassID, SingletonClass<SystemManager>.Instance.CurrentLogin.ID);
                if (status == null)
                {
                    lbMsg.Text = "加入班级失败，请稍后再试";
                    return;
                }
                // Personal info is saved only after the join request succeeded; rbBoy ticked maps
                // to Boy, anything else to Girl.
                if (!account.CompleteInfo(name, tbExamNo.Text.Trim(), rbBoy.Checked ? EnumSex.Boy : EnumSex.Girl))
                {
                    lbMsg.Text = "保存个人信息失败，请稍后再试";
                    return;
                }
                // 重新取用户信息，班级与姓名随之更新；取用户信息会换掉会员信息，所以会员信息也重取
                account.GetUserInfo();
                account.GetUserVip();
                // Only 审核通过 counts as joined; any other non-null status means the application
                // waits for the teacher.
                TipDialog.Show(status == ReviewStatus.审核通过 ? "加入班级成功" : "已提交申请，请等待老师审核", 504, 406);
                // Reuses the back handler to leave the page after success.
                lbBack_Click(sender, e);
            }
            catch (Exception ex)
            {
                lbMsg.Text = ex.Message;
            }
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            // Navigates by calling the main form's user-center button handler directly, passing
            // that button as sender.
            App.MainForm.sbUserCenter_Click(App.MainForm.sbUserCenter, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right-aligned 120 px label at x 0; FieldBox puts its box at x 125 on the same y, so each
        /// pair forms one row.
        /// </summary>
        private static Label FieldLabel(string text, int y)
        {
            return new Label
            {
                Location = new Point(0, y),
                Size = new Size(120, 29),
                Text = text,
                TextAlign = ContentAlignment.MiddleRight
            };
        }

        private static TextBox FieldBox(int y, int maxLength)
        {
            return new TextBox { Location = new Point(125, y), MaxLength = maxLength, Size = new Size(250, 29) };
        }

        /// <summary>
        /// Builds a filled, rounded button and wires the given handler to its Click.
        /// </summary>
        private static DravofenButton ActionButton(string text, Point location, EventHandler click)
        {
            var btn = new DravofenButton
            {
                Cursor = Cursors.Hand,
                Location = location,
                RoundedRadius = 10,
                Size = new Size(100, 33),
                Style = DravofenButtonStyle.Fill,
                Text = text,
                TextFont = new Font("微软雅黑", 10.5F)
            };
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// Rows inside pnlJoin use panel coordinates 45 px apart (0, 45, 90, 135); the panel sits
        /// at y 140, below lbTeacher at 110, and lbMsg at 370 falls just under the panel's bottom
        /// edge at 360.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbTeacherKey = FieldLabel("老师ID/手机号：", 70);
            this.tbTeacher = FieldBox(70, 20);
            this.btnFind = ActionButton("查 找", new Point(385, 68), this.btnFind_Click);
            this.lbTeacher = new Label();
            this.pnlJoin = new Panel();
            this.lbClass = FieldLabel("选择班级：", 0);
            this.cbClass = new ComboBox();
            this.lbName = FieldLabel("姓名：", 45);
            this.tbName = FieldBox(45, 20);
            this.lbExamNo = FieldLabel("考号：", 90);
            this.tbExamNo = FieldBox(90, 30);
            this.lbSex = FieldLabel("性别：", 135);
            this.rbBoy = new RadioButton();
            this.rbGirl = new RadioButton();
            this.btnJoin = ActionButton("加入班级", new Point(125, 180), this.btnJoin_Click);
            this.lbMsg = new Label();
            this.lbBack = new Label();
            this.pnlJoin.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbTitle.Location = new Point(20, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "加入班级";
            // 
            // lbTeacher
            // 
            this.lbTeacher.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbTeacher.Location = new Point(125, 110);
            this.lbTeacher.Name = "lbTeacher";
            this.lbTeacher.Size = new Size(500, 20);
            // 
            // pnlJoin
            // 
            this.pnlJoin.Controls.Add(this.lbClass);
            this.pnlJoin.Controls.Add(this.cbClass);
            this.pnlJoin.Controls.Add(this.lbName);
            this.pnlJoin.Controls.Add(this.tbName);
            this.pnlJoin.Controls.Add(this.lbExamNo);
            this.pnlJoin.Controls.Add(this.tbExamNo);
            this.pnlJoin.Controls.Add(this.lbSex);
            this.pnlJoin.Controls.Add(this.rbBoy);
            this.pnlJoin.Controls.Add(this.rbGirl);
            this.pnlJoin.Controls.Add(this.btnJoin);
            this.pnlJoin.Enabled = false;
            this.pnlJoin.Location = new Point(0, 140);
            this.pnlJoin.Name = "pnlJoin";
            this.pnlJoin.Size = new Size(600, 220);
            // 
            // cbClass
            // 
            this.cbClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClass.Location = new Point(125, 0);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new Size(250, 29);
            // 
            // rbBoy
            // 
            this.rbBoy.Checked = true;
            this.rbBoy.Location = new Point(125, 138);
            this.rbBoy.Size = new Size(55, 24);
            this.rbBoy.Name = "rbBoy";
            this.rbBoy.Text = "男";
            // 
            // rbGirl
            // 
            this.rbGirl.AutoSize = true;
            this.rbGirl.Location = new Point(185, 138);
            this.rbGirl.Name = "rbGirl";
            this.rbGirl.Text = "女";
            // 
            // lbMsg
            // 
            this.lbMsg.ForeColor = Color.Red;
            this.lbMsg.Location = new Point(125, 370);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(500, 20);
            // 
            // lbBack
            // 
            this.lbBack.AutoSize = true;
            this.lbBack.Cursor = Cursors.Hand;
            this.lbBack.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbBack.Location = new Point(600, 24);
            this.lbBack.Name = "lbBack";
            this.lbBack.Text = "返回";
            this.lbBack.Click += new EventHandler(this.lbBack_Click);
            // 
            // FrmJoinClass
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbBack);
            this.Controls.Add(this.lbTeacherKey);
            this.Controls.Add(this.tbTeacher);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lbTeacher);
            this.Controls.Add(this.pnlJoin);
            this.Controls.Add(this.lbMsg);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmJoinClass";
            this.Size = new Size(870, 535);
            this.pnlJoin.ResumeLayout(false);
            this.pnlJoin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
