/*
 * Request that sends a student's name, exam number and sex to the CompleteInfo endpoint, answered
 * with a CommonResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class CompleteInfoRequest : AbstractRequest<CommonResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/CompleteInfo";
        }

        public string Name { get; set; }

        public string ExamNO { get; set; }

        public string Sex { get; set; }
    }
}
