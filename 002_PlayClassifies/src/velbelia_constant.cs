/*
 * Defines the local lottery identifiers and the betting-site identifiers the play classes switch
 * on. Each lottery carries a Description naming its family, which is 时时彩, PK10, 快三, 十一选五 or 快乐十分.
 */
namespace PlayClassifies
{
    /// <summary>
    /// Values are explicit, so declaration order does not matter: 天津时时彩 is 2 though it is declared
    /// after 黑龙江时时彩 = 5. Read the family from Description, not from the numeric range: 极速时时彩 is
    /// 106, inside the PK10 block of 102 to 119, yet it is tagged 时时彩.
    /// </summary>
    public enum LocalLotteryEnum
    {
        [System.ComponentModel.Description("时时彩")] 重庆时时彩 = 1,
        [System.ComponentModel.Description("时时彩")] 黑龙江时时彩 = 5,
        [System.ComponentModel.Description("时时彩")] 天津时时彩 = 2,
        [System.ComponentModel.Description("时时彩")] 新疆时时彩 = 4,
        [System.ComponentModel.Description("时时彩")] 老腾讯分分彩 = 6,
        [System.ComponentModel.Description("时时彩")] 新腾讯分分彩 = 7,
        [System.ComponentModel.Description("时时彩")] 河内一分彩 = 9,
        [System.ComponentModel.Description("时时彩")] 河内五分彩 = 10,
        [System.ComponentModel.Description("时时彩")] 腾讯两分彩双 = 13,
        [System.ComponentModel.Description("时时彩")] 腾讯两分彩单 = 14,
        [System.ComponentModel.Description("时时彩")] 腾讯五分彩 = 15,
        [System.ComponentModel.Description("时时彩")] 澳洲5 = 16,
        [System.ComponentModel.Description("时时彩")] 阿理罗马时时彩 = 18,
        [System.ComponentModel.Description("时时彩")] 阿理极速时时彩 = 19,
        [System.ComponentModel.Description("时时彩")] EOS五分彩 = 20,
        [System.ComponentModel.Description("时时彩")] 重庆时时彩五分彩 = 21,
        [System.ComponentModel.Description("时时彩")] 极速时时彩 = 106,

        [System.ComponentModel.Description("PK10")] 北京pk10 = 102,
        [System.ComponentModel.Description("PK10")] 幸运飞艇 = 103,
        [System.ComponentModel.Description("PK10")] 极速飞艇 = 105,
        [System.ComponentModel.Description("PK10")] 德国pk10 = 107,
        [System.ComponentModel.Description("PK10")] 意大利pk10 = 108,
        [System.ComponentModel.Description("PK10")] 极速赛车 = 112,
        [System.ComponentModel.Description("PK10")] 澳洲10 = 113,
        [System.ComponentModel.Description("PK10")] 阿理88赛马 = 114,
        [System.ComponentModel.Description("PK10")] 阿理快乐赛车 = 115,
        [System.ComponentModel.Description("PK10")] 阿理威尼斯赛艇 = 116,
        [System.ComponentModel.Description("PK10")] 阿理极速赛车 = 117,
        [System.ComponentModel.Description("PK10")] 分分赛车 = 118,
        [System.ComponentModel.Description("PK10")] EOS赛车 = 119,

        [System.ComponentModel.Description("快三")] 江苏快三 = 201,
        [System.ComponentModel.Description("快三")] 吉林快三 = 202,
        [System.ComponentModel.Description("快三")] 北京快三 = 203,
        [System.ComponentModel.Description("快三")] 上海快三 = 206,
        [System.ComponentModel.Description("快三")] 法国五分快三 = 210,
        [System.ComponentModel.Description("快三")] 极速快三 = 212,
        [System.ComponentModel.Description("快三")] 快3 = 213,
        [System.ComponentModel.Description("快三")] 分分快三 = 214,
        [System.ComponentModel.Description("快三")] EOS快三 = 215,

        [System.ComponentModel.Description("十一选五")] 广东十一选五 = 302,
        /// <summary>
        /// 山东十一选五 = 301 is declared after 广东十一选五 = 302, which is harmless because the numbers are
        /// set explicitly.
        /// </summary>
        [System.ComponentModel.Description("十一选五")] 山东十一选五 = 301,
        [System.ComponentModel.Description("十一选五")] 江西十一选五 = 304,
        [System.ComponentModel.Description("快乐十分")] 湖北快乐十分 = 401,
        [System.ComponentModel.Description("快乐十分")] 重庆快乐十分 = 402,
    }

    /// <summary>
    /// Only velbelia is fixed at 0, and the rest follow in declaration order. Inserting a member would
    /// shift every value after it.
    /// </summary>
    public enum PlayWebEnum
    {
        velbelia = 0,
        /// <summary>
        /// These take jx = 1, fh = 2, al = 3 and hx = 4.
        /// </summary>
        jx,
        fh,
        al,
        hx
    }
}
