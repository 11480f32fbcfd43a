/*
 * Request for the FAQ list, whose reply is typed only as Object; FAQResponse declares no members,
 * and FAQ holds the two titles, order index and content of one entry.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class FAQListRequest : AbstractRequest<Object>
    {
        public override string GetApiPath()
        {
            return "api/V2/faqmanager/faq/FAQList";
        }
    }
    public class FAQResponse
    {
    }

    public class FAQ
    {
        public string FirstTitle { get; set; }

        public string SecondTitle { get; set; }

        public int Index { get; set; }

        public string Content { get; set; }
    }
}
