/*
 * Checks that the jx classifier reads a DWD plan into its latest issue and its bet numbers.
 */
using PlayClassifies;
using PlayClassifies.jx;
using Xunit;

namespace Tests
{
    public class PlanTests
    {
        [Fact]
        public void PlanTurnsIntoJxBet()
        {
            var plan = "----------DWD----------\r\n101-110期 定位胆万位五码(13579) 0105等开\r\n当前计划统计";
            var c = PlayClassifyControl.GetClassify(PlayWebEnum.jx, "万位五码", LocalLotteryEnum.重庆时时彩);
            c.AnalysisPlan(plan, "DWD");
            // The plan's 0105 marks 105 as new, and 104 is not.
            Assert.True(c.isNewPlan(105));
            Assert.False(c.isNewPlan(104));
            Assert.Equal("13579,,,,", ((IJxPlay)c).GetBetting());
        }
    }
}
