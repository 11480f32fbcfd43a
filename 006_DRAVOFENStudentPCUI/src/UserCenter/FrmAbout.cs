/*
 * Help page with an FAQ tree and a feedback form. On load, the FAQ list and feedback types are
 * fetched on a worker thread, then handed back through App.PostContext to fill the tree and the
 * type list. Selecting a second-level node shows its answer. Submit checks the type and content
 * and sends the report with the login ID and ExamManager's current task.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 客服中心：常见问题与意见反馈
    /// </summary>
    public class FrmAbout : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbFaq;
        private TreeView tvFaq;
        private TextBox tbAnswer;
        private Panel pnlFeedback;
        private Label lbFeedback;
        private ComboBox cbType;
        private TextBox tbContent;
        private CheckBox chkLog;
        private DravofenButton btnSubmit;

        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // The server calls run off the UI thread so the page opens without waiting; controls
            // are touched only inside the posted callback.
            Task.Factory.StartNew(() =>
            {
                var account = SingletonClass<AccountManager>.Instance;
                FAQ[] faqs = account.GetFAQList();
                GetFeedbackTypesResponse.TypeItem[] types = account.GetFeedbackTypes();
                App.PostContext(() =>
                {
                    tvFaq.BeginUpdate();
                    // 一级标题按出现先后，二级按 Index 排
                    foreach (var group in faqs.GroupBy(f => f.FirstTitle))
                    {
                        var node = tvFaq.Nodes.Add(group.Key);
                        foreach (var faq in group.OrderBy(f => f.Index))
                        {
                            // The FAQ rides in the Tag so AfterSelect can show its content;
                            // first-level nodes have no Tag.
                            node.Nodes.Add(new TreeNode(faq.SecondTitle) { Tag = faq });
                        }
                    }
                    tvFaq.ExpandAll();
                    tvFaq.EndUpdate();

                    cbType.DisplayMember = "Name";
                    // DisplayMember is set before DataSource so the bound types show their Name.
                    cbType.DataSource = types;
                });
            });
        }

        private void tvFaq_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var faq = e.Node.Tag as FAQ;
            // Selecting a first-level node finds no FAQ and clears the answer box.
            tbAnswer.Text = faq == null ? string.Empty : faq.Content;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            var type = cbType.SelectedItem as GetFeedbackTypesResponse.TypeItem;
            // Trimming makes whitespace-only input count as empty.
            var content = tbContent.Text.Trim();
            if (type == null)
            {
                TipDialog.Show("请选择反馈类型", 504, 406);
                return;
            }
            if (string.IsNullOrEmpty(content))
            {
                TipDialog.Show("请输入反馈内容", 504, 406);
                tbContent.Focus();
                return;
            }
            // 反馈随所做的作业一起提交，没有打开过作业时无从反馈
            var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (taskInfo == null)
            {
                TipDialog.Show("请先打开要反馈的作业或练习", 504, 406);
                return;
            }
            try
            {
                // The checkbox decides whether answer records go with the report. On success the
                // text is cleared; on an exception its message is shown and the text kept, so the
                // student can retry.
                SingletonClass<AccountManager>.Instance.Report(SingletonClass<SystemManager>.Instance.CurrentLogin.ID, taskInfo, type.Id, type.Name, content, chkLog.Checked);
                tbContent.Text = string.Empty;
                TipDialog.Show("提交成功，感谢您的反馈", 504, 406);
            }
            catch (Exception ex)
            {
                TipDialog.Show(ex.Message, 504, 406);
            }
        }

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
            this.lbFaq = new Label();
            this.tvFaq = new TreeView();
            this.tbAnswer = new TextBox();
            this.pnlFeedback = new Panel();
            this.lbFeedback = new Label();
            this.cbType = new ComboBox();
            this.tbContent = new TextBox();
            this.chkLog = new CheckBox();
            this.btnSubmit = new DravofenButton();
            this.pnlFeedback.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFaq
            // 
            this.lbFaq.Dock = DockStyle.Top;
            this.lbFaq.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbFaq.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbFaq.Name = "lbFaq";
            this.lbFaq.Size = new Size(524, 32);
            this.lbFaq.Text = "常见问题";
            // 
            // tvFaq
            // 
            this.tvFaq.BorderStyle = BorderStyle.None;
            this.tvFaq.Dock = DockStyle.Left;
            this.tvFaq.Name = "tvFaq";
            this.tvFaq.Size = new Size(200, 250);
            this.tvFaq.TabIndex = 0;
            this.tvFaq.AfterSelect += new TreeViewEventHandler(this.tvFaq_AfterSelect);
            // 
            // tbAnswer
            // 
            this.tbAnswer.BackColor = Color.White;
            this.tbAnswer.BorderStyle = BorderStyle.None;
            this.tbAnswer.Dock = DockStyle.Fill;
            this.tbAnswer.Multiline = true;
            this.tbAnswer.Name = "tbAnswer";
            this.tbAnswer.ReadOnly = true;
            this.tbAnswer.ScrollBars = ScrollBars.Vertical;
            this.tbAnswer.TabIndex = 1;
            // 
            // pnlFeedback
            // 
            this.pnlFeedback.Controls.Add(this.lbFeedback);
            this.pnlFeedback.Controls.Add(this.cbType);
            this.pnlFeedback.Controls.Add(this.tbContent);
            this.pnlFeedback.Controls.Add(this.chkLog);
            this.pnlFeedback.Controls.Add(this.btnSubmit);
            this.pnlFeedback.Dock = DockStyle.Bottom;
            this.pnlFeedback.Name = "pnlFeedback";
            this.pnlFeedback.Size = new Size(524, 170);
            this.pnlFeedback.TabIndex = 2;
            // 
            // lbFeedback
            // 
            this.lbFeedback.AutoSize = true;
            this.lbFeedback.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbFeedback.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbFeedback.Location = new Point(0, 10);
            this.lbFeedback.Name = "lbFeedback";
            this.lbFeedback.Text = "意见反馈";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(90, 10);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(200, 20);
            this.cbType.TabIndex = 0;
            // 
            // tbContent
            // 
            this.tbContent.Location = new Point(0, 42);
            this.tbContent.MaxLength = 500;
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new Size(520, 80);
            this.tbContent.TabIndex = 1;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Checked = true;
            this.chkLog.Location = new Point(0, 136);
            this.chkLog.Name = "chkLog";
            this.chkLog.TabIndex = 2;
            this.chkLog.Text = "附带作业答题记录";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Cursor = Cursors.Hand;
            this.btnSubmit.Location = new Point(420, 130);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RoundedRadius = 10;
            this.btnSubmit.Size = new Size(100, 33);
            this.btnSubmit.Style = DravofenButtonStyle.Fill;
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "提 交";
            this.btnSubmit.TextFont = new Font("微软雅黑", 10.5F);
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tbAnswer);
            this.Controls.Add(this.tvFaq);
            this.Controls.Add(this.pnlFeedback);
            this.Controls.Add(this.lbFaq);
            this.Name = "FrmAbout";
            this.Size = new Size(524, 420);
            this.Load += new EventHandler(this.FrmAbout_Load);
            this.pnlFeedback.ResumeLayout(false);
            this.pnlFeedback.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
