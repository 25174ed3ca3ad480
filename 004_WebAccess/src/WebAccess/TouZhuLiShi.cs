using System.Collections.Generic;

namespace WebAccess
{
    /// <summary>
    /// One page of bet history. The paging values come back as strings.
    /// </summary>
    public class TouZhuLiShi
    {
        public List<LiShi> LIST;
        public string LIST_COUNT;
        public string LIST_MAX_PAGE;
        public string LIST_PAGE;
        public string LIST_ROW_COUNT;
    }
    /// <summary>
    /// One bet record. Every field is a string, so amounts must be parsed before doing arithmetic.
    /// </summary>
    public class LiShi
    {
        /// <summary>
        /// 1=1倍 2=2倍 3=3倍
        /// </summary>
        public string MULTI;
        public string WF_ID;
        /// <summary>
        /// 登录时间
        /// </summary>
        public string LOGIN_ID;
        /// <summary>
        /// 下单时间
        /// </summary>
        public string XDSJ;
        /// <summary>
        /// 模块
        /// </summary>
        public string DSFBM;
        public string CP_ID;
        public string JYDH;
        /// <summary>
        /// 账户ID
        /// </summary>
        public string YHID;
        public string ZJHM;
        public string JJSF;
        public string ZJJE;
        public string DD_ID;
        public string DDDH;
        public string FDJE;
        public string UNIT;
        /// <summary>
        /// 状态： 1=已开奖 2=未中奖 3=未开奖
        /// </summary>
        public string CP_ZT;
        /// <summary>
        /// 投注号码
        /// </summary>
        public string TZHM;
        public string TZJE;
        /// <summary>
        /// 状态： 0=成功  1000=失败 1002=返回账户不足
        /// </summary>
        public string SBLX;
        /// <summary>
        /// 玩法简介
        /// </summary>
        public string SSZD;
        /// <summary>
        /// 期号
        /// </summary>
        public string QH;
        /// <summary>
        /// 盈亏 = 1000=输 100=赢
        /// </summary>
        public string YK = "0";
    }
}
