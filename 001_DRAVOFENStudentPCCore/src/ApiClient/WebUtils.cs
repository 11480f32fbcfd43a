/*
 * Builds URL-encoded query strings from key-value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public static class WebUtils
    {
        /// <summary>
        /// 组成 URL 编码的查询字符串，如 a=1&amp;b=x%20y
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            // Keys and values are escaped with EscapeDataString, and a null value becomes empty,
            // so a pair q with a null value gives q=. The pair order follows the dictionary's
            // enumeration.
            return string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }
}
