using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order
{
    /// <summary>
    /// 下单请求
    /// </summary>
    public class PayOrderRequest : AbstractRequest<PayOrderResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public Guid ProID { get; set; }

        /// <summary>
        /// ProID is the product to order.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Order/PayOrder";
        }
    }

    /// <summary>
    /// Pay holds an untyped object; IsPay tells whether payment is still needed.
    /// </summary>
    public class PayOrderResponse
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 支付数据
        /// </summary>
        public object Pay { get; set; }

        /// <summary>
        /// 是否需要订单支付
        /// </summary>
        public bool IsPay { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remark { get; set; }
    }
}
