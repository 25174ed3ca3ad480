namespace BettingBll.Model
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    public class HxBettingInfo
    {
        /// <summary>
        /// lt_total_nums is an int and lt_total_money a string, so they serialize as a JSON number
        /// and a JSON string.
        /// </summary>
        public int lt_total_nums { get; set; }
        public string lt_total_money { get; set; }
        /// <summary>
        /// One entry per play; with Json.NET defaults a null list is written as null, not an empty
        /// array.
        /// </summary>
        public List<Lt_projectItem> lt_project { get; set; }
        public string lt_issue_start { get; set; }
        public string lotteryid { get; set; }
        public int curmid { get; set; }
        public string nonce { get; set; }
    }
    public class Lt_projectItem
    {
        /// <summary>
        /// 投注玩法
        /// <para>
        /// 3000	三星_直选_个位 
        /// 3010	三星_直选_十位
        /// 3020	三星_直选_百位
        /// 3210	五星_直选_万位
        /// 3220	五星_直选_千位
        /// 3230	五星_直选_百位
        /// 3240	五星_直选_十位
        /// 3250	五星_直选_个位
        /// </para>
        /// </summary>
        public int methodid { get; set; }
        /// <summary>
        /// 具体下注数据
        /// <para>"codes": "838158",</para> 
        /// </summary>
        public string codes { get; set; }
        /// <summary>
        /// 此项可为零
        /// <para>猜测用於类型定义，例如三星一码 二码 三码 与组合玩法必须赋值</para>
        /// </summary>
        public int omodel { get; set; } = 0;

        //以下项目不确定
        public int times { get; set; }         //倍数
        public int menuid { get; set; } = 0;        //必须为零
        public int nums { get; set; }          //数量，可改变金额
        public string type { get; set; } = "digital";//必须为此值，固定的
        public int mode { get; set; } = 3;          //必须为此值不确定含义
        public double money { get; set; }//下注金额。

        public string desc { get; set; } //时间，天数，问题代码与任务代码

    }
}
