/*
 * Requests a symbol view by its string Key; the response type ReadSymbol is nested in HWItem and
 * is brought in with using static.
 */
using static DRAVOFEN.Student.PC.Model.HWItem;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 查看符号请求
    /// </summary>
    public class ViewSymbolRequest : AbstractRequest<ReadSymbol>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Symbol/View";
        }

        public string Key { get; set; }
    }
}
