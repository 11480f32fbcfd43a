/*
 * Holds a user's VIP status: a flag, the VIP type, renewal support and the expiry time, which is
 * stored as a long.
 */
using System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model.Session
{
    public class VipItem
    {
        /// <summary>
        /// VipType comes from DRAVOFEN.Utils.
        /// </summary>
        public bool IsVip { get; set; }
        public VipType VipType { get; set; }
        [Obsolete("app不使用")]
        public long StartDate { get; set; }
        /// <summary>
        /// VipExpiryDataTime converts this value through TimeUntils.TimeByUnixSeconds on every
        /// read.
        /// </summary>
        public long ExpiryDate { get; set; }

        public bool IsSupportRenew { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime VipExpiryDataTime { get { return TimeUntils.TimeByUnixSeconds(ExpiryDate); } }
    }
}
