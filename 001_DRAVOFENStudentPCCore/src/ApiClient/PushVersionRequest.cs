/*
 * Posts an empty request to the push-version endpoint and parses the reply as VersionResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class PushVersionRequest : AbstractRequest<VersionResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Version/PushVersion";
        }
        
    }
}
