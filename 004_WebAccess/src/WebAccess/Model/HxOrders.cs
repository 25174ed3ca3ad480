using System.Collections.Generic;

namespace WebAccess.Model
{
    /// <summary>
    /// data is null when the reply has no data key. The amounts in each order are doubles.
    /// </summary>
    class HxOrders
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int status;

        /// <summary>
        /// 返回状态
        /// </summary>
        public string message;

        /// <summary>
        /// 订单信息
        /// </summary>
        public List<HxOrder> data;

        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp;
    }

    /// <summary>
    /// 订单层
    /// </summary>
    public class HxOrder
    {
        /// <summary>
        /// 订单单号
        /// </summary>
        public string encoded_id;

        /// <summary>
        /// Kept as the server's string.
        /// </summary>
        public string lottery;
     
        /// <summary>
        /// 开奖期数
        /// </summary>
        public string issue;

        /// <summary>
        /// 用户玩法
        /// </summary>
        public string method;

        /// <summary>
        /// 投注金额
        /// </summary>
        public double total_price;

        /// <summary>
        /// 中奖金额， -1为未开奖， 0为未中奖，  大于0 已中奖
        /// </summary>
        public double bonus;

        /// <summary>
        /// 开奖代码
        /// </summary>
        public double code;

        /// <summary>
        /// 时间
        /// </summary>
        public string created_at;
    }
}
