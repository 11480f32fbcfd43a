/*
 * Posts an empty request to the version-check endpoint and parses the reply as VersionResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class CheckVersionRequest: AbstractRequest<VersionResponse>
    {

        public override string GetApiPath()
        {
            return "api/V2/Version/CheckVersion";
        }
    }
}
