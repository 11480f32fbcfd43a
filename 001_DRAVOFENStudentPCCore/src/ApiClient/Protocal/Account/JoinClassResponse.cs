/*
 * Reply to a join-class request, holding only the membership review status.
 */
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class JoinClassResponse
    {
        public ReviewStatus Status { get; set; }
    }
}
