using PlayClassifies;
using Xunit;

namespace Tests
{
    public class PlanTests
    {
        [Fact]
        public void PlanForJx()
        {
            var plan = "----------DWD----------\r\n101-110期 定位胆万位五码(13579) 0105等开\r\n当前计划统计";
            var c = PlayClassifyControl.GetClassify(PlayWebEnum.jx, "万位五码", LocalLotteryEnum.重庆时时彩);
            c.AnalysisPlan(plan, "DWD");
            Assert.Equal("13579", c.PlanBettingNum);
        }
    }
}
