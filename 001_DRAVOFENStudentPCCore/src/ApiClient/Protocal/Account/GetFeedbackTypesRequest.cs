/*
 * Fetches feedback categories; the reply's Data array gives each category's 64-bit Id and its
 * Name.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class GetFeedbackTypesRequest : AbstractRequest<GetFeedbackTypesResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Feedback/GetFeedbackTypes";
        }


        /// <summary>
        /// Defaults to 1, so a request built without setting Type still sends 1.
        /// </summary>
        public int Type { get; set; } = 1;
    }
    public class GetFeedbackTypesResponse
    {

        public TypeItem[] Data { get; set; }

        public class TypeItem
        {
            public Int64 Id { get; set; }

            public string Name { get; set; }
        }
    }
}
