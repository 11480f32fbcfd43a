/*
 * Extends the shared UserInfo model with the class status code and the review status of the
 * student's class membership.
 */
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Assist;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class UserInfoResponse : UserInfo
    {
        public int ClassStatus { get; set; }

        public ReviewStatus ClassReviewStatus { get; set; }
    }
}
