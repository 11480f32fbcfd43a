/*
 * Requests the textbook word list for one material and defines the returned tree, in which each
 * unit holds parts and carries its own charge permission.
 */
using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 课本单词列表
    /// </summary>
    public class PracticeStudyWordList : AbstractRequest<WordUnitListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Word/WordUnitList";
        }

        /// <summary>
        /// Unlike requests that only set properties, this sends MaterialId as a query parameter,
        /// and Guid.ToString() writes it in the standard hyphenated 36-character form.
        /// </summary>
        public override IDictionary<string, string> GetQueryParam()
        {
            return new Dictionary<string, string>()
            {
                { "MaterialID", MaterialId.ToString() }
            };
        }

        public Guid MaterialId { get; set; }
    }

    /// <summary>
    /// 课本单词列表
    /// </summary>
    public class WordUnitListResponse
    {
        public List<WordUnitItem> Items { get; set; }
    }

    /// <summary>
    /// Inherits Permission, so each unit carries its own access rules alongside its parts.
    /// </summary>
    public class WordUnitItem : ChargeContentItemBase
    {
        public Guid ID { get; set; }

        public string Title { get; set; }

        public WordPartItem[] Parts { get; set; }
    }

    public class WordPartItem
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public string Image { get; set; }

        public int Total { get; set; }
    }

    public class ChargeContentItemBase
    {
        /// <summary>
        /// 收费权限信息
        /// </summary>
        public Permission Permission { get; set; }
    }

    /// <summary>
    /// AllowAccess holds the access decision directly, while ChargeMode records which free type
    /// applies.
    /// </summary>
    public class Permission
    {
        /// <summary>
        /// 免费方式
        /// </summary>
        public ContentFreeType ChargeMode { get; set; }

        /// <summary>
        ///	允许访问 true : 允许访问  false:禁止访问
        /// </summary>
        public bool AllowAccess { get; set; }
    }
}
