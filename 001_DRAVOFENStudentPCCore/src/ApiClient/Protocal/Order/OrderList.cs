using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order
{
    /// <summary>
    /// 订单列表请求
    /// </summary>
    public class OrderListRequest : AbstractRequest<OrderListResponse>
    {
        /// <summary>
        /// Takes no parameters.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Order/OrderList";
        }
    }

    /// <summary>
    /// 获取订单列表响应
    /// </summary>
    public class OrderListResponse
    {
        /// <summary>
        /// 订单列表
        /// </summary>
        public OrderItem[] Orders { get; set; }
    }

    /// <summary>
    /// 订单项
    /// </summary>
    public class OrderItem
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// Order title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string NO { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// 现价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 订单时间
        /// </summary>
        public long Time { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string Status { get; set; }
    }
}
