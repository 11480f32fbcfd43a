/*
 * Fills a user-info panel from the logged-in user held by the SystemManager singleton. The label
 * fields below are created and laid out by InitializeComponent in the designer part, and the Load
 * handler wired there writes each value into them once, putting "-" or a placeholder in place of
 * missing data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Utils;
using DRAVOFEN.UI;
using Gdu.WinFormUI;
using DRAVOFEN.UI.Custom;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class FrmMyInfo : UserControl
    {
        Label lbSex;
        Label lbPhone;
        Label lbSchool;
        Label lbClass;
        Label lbArea;
        Label lbName;
        Label lbID;
        Label lbExamNo;
        public FrmMyInfo()
        {
            InitializeComponent();
        }

        void ucMyInfo_Load(object sender, EventArgs e)
        {
            var user = SingletonClass<SystemManager>.Instance.CurrentLogin;
            // With no login the handler returns, and the labels keep their design-time sample
            // text.
            if (user == null) { return; }
            lbID.Text = user.AitNumber.ToString();
            lbName.Text = string.IsNullOrEmpty(user.Name) ? "-" : user.Name;
            if (user.Sex == EnumSex.All)
            {
                lbSex.Text = "-";
            }
            else{
                lbSex.Text = user.Sex.ToDescr();
            }
            lbPhone.Text = user.Phone;
            if (user.UserSchool != null)
            {
                lbSchool.Text = user.UserSchool.Title;
            }
            else {
                lbSchool.Text = "-";
            }
            if (user.UserClass != null)
            {
                lbClass.Text = user.UserClass.Title;
            }
            else {
                lbClass.Text = "(未加入班级)";
            }
            // A null Title concatenates as empty, so a user with neither city nor area shows just
            // "-", and one with only a city shows "City-".
            lbArea.Text = (user.UserCity?.Title) + "-" + (user.UserArea?.Title);
            lbExamNo.Text = string.IsNullOrEmpty(user.ExamNO) ? "-" : user.ExamNO;
        }
    }
}
