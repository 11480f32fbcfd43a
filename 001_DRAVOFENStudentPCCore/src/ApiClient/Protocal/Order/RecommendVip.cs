using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order
{
    /// <summary>
    /// 获取推荐VIP请求
    /// </summary>
    public class RecommendVipRequest : AbstractRequest<RecommendVipResponse>
    {
        /// <summary>
        /// Takes no parameters.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Order/RecommendVip";
        }
    }

    /// <summary>
    /// 推荐VIP响应内容
    /// </summary>
    public class RecommendVipResponse
    {
        /// <summary>
        /// 推荐VIP内容
        /// </summary>
        public FreeContent Content { get; set; }

        /// <summary>
        /// 商品描述H5连接
        /// </summary>
        public string Url { get; set; }
    }

    /// <summary>
    /// 推荐内容
    /// </summary>
    public class FreeContent
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 商品
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 介绍
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 现价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount { get; set; }
    }
}
