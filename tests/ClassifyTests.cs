using System.Linq;
using Newtonsoft.Json;
using PlayClassifies;
using PlayClassifies.fh;
using PlayClassifies.hx;
using PlayClassifies.jx;
using PlayClassifies.velbelia;
using PlayClassifies.LocalClassify;
using Xunit;

namespace Tests
{
    /// <summary>Plans turned into each site's bet: classifier, plan reading, bet encoding.</summary>
    // The fh classifiers are single shared objects, so the classes using them don't run side by side.
    [Collection("fh classifiers")]
    public class ClassifyTests
    {
        /// <summary>
        /// Wraps one plan line in a block headed by the plan name P and closed by the 当前计划统计 line,
        /// which is the form AnalysisPlan is given here.
        /// </summary>
        static IClassify Read(PlayWebEnum site, string play, LocalLotteryEnum lottery, string line)
        {
            var c = PlayClassifyControl.GetClassify(site, play, lottery);
            c.AnalysisPlan("----------P----------\r\n" + line + "\r\n当前计划统计", "P");
            return c;
        }

        [Fact]
        public void PlanToFhBet()
        {
            var c = Read(PlayWebEnum.fh, "万位三码", LocalLotteryEnum.重庆时时彩, "201-210期 定位胆万位三码(135) 0203等开");
            Assert.True(c.isNewPlan(20240203));
            Assert.False(c.isNewPlan(20240202));
            var fh = c as IFhPlay;
            // GetOrder(2, "3") gives one order for each of the picks 1, 3 and 5 under BN5, each at
            // 6 = 2 × 3; GetBettingMoney sums them to 18.
            var json = JsonConvert.SerializeObject(new { code = fh.GetCode(LocalLotteryEnum.重庆时时彩), databuf = fh.GetOrder(2, "3") });
            Assert.Equal("{\"code\":\"cqssc\",\"databuf\":[{\"play\":\"BN5@1\",\"money\":6.0},{\"play\":\"BN5@3\",\"money\":6.0},{\"play\":\"BN5@5\",\"money\":6.0}]}", json);
            Assert.Equal(18, fh.GetBettingMoney(2, "3"));
        }

        [Fact]
        public void Rank10GetsAClassifierOnEverySite()
        {
            // jx, al and hx only have to supply a classifier for this play. fh is read and checked
            // through its first order, BN10@1 for the pick 01.
            foreach (var site in new[] { PlayWebEnum.jx, PlayWebEnum.al, PlayWebEnum.hx })
                Assert.NotNull(PlayClassifyControl.GetClassify(site, "第10名5码", LocalLotteryEnum.北京pk10));
            var fh = Read(PlayWebEnum.fh, "第10名5码", LocalLotteryEnum.北京pk10, "301-310期 第10名5码(01,03,05,07,09) 0305等开") as IFhPlay;
            Assert.Equal("BN10@1", fh.GetOrder(2, "1")[0].play);
        }

        [Fact]
        public void FhPositionsAndKillNumberOrders()
        {
            var bai = Read(PlayWebEnum.fh, "百位三码", LocalLotteryEnum.重庆时时彩, "401-410期 定位胆百位三码(246) 0403等开") as IFhPlay;
            // The 百位 picks 2, 4 and 6 go under BN3, just as 万位 went under BN5 above.
            Assert.Equal(new[] { "BN3@2", "BN3@4", "BN3@6" }, bai.GetOrder(2, "1").Select(o => o.play));

            var kill = Read(PlayWebEnum.fh, "千位杀3码", LocalLotteryEnum.重庆时时彩, "501-510期 定位胆千位杀3码(109) 0503等开") as IFhPlay;
            // Killing 1, 0 and 9 leaves the seven digits 2 to 8, one order each, and Amount counts
            // those seven.
            Assert.Equal(new[] { "BN4@2", "BN4@3", "BN4@4", "BN4@5", "BN4@6", "BN4@7", "BN4@8" }, kill.GetOrder(2, "1").Select(o => o.play));
            Assert.Equal(kill.Amount, kill.GetOrder(2, "1").Count);
        }

        [Fact]
        public void FhOneOrderStake()
        {
            var fh = Read(PlayWebEnum.fh, "万位大小", LocalLotteryEnum.重庆时时彩, "601-610期 定位胆万位大小(小) 0603等开") as IFhPlay;
            var orders = fh.GetOrder(2, "3");
            // A big/small plan gives a single order, so Amount is 1 and the stake equals that one
            // order's money.
            Assert.Equal("BL5@B", orders.Single().play);
            Assert.Equal(1, fh.Amount);
            Assert.Equal(orders.Sum(o => o.money), fh.GetBettingMoney(2, "3"));
        }

        [Fact]
        public void SiteCodesForEachLottery()
        {
            var jx = PlayClassifyControl.GetClassify(PlayWebEnum.jx, "万位五码", LocalLotteryEnum.新腾讯分分彩) as IJxPlay;
            // A jx lottery takes two codes, a play type and a radio; an hx lottery takes a menu id
            // and a method id.
            Assert.Equal(("853", "2243"), (jx.GetplayType(LocalLotteryEnum.新腾讯分分彩), jx.GetPlayTypeRadio(LocalLotteryEnum.新腾讯分分彩)));
            var hx = PlayClassifyControl.GetClassify(PlayWebEnum.hx, "前三组三复式", LocalLotteryEnum.重庆时时彩) as IHxPlay;
            Assert.Equal((60, 8), (hx.Menuid(LocalLotteryEnum.重庆时时彩), hx.Methodid(LocalLotteryEnum.重庆时时彩)));
        }

        /// <summary>The velbelia classifiers: the pick of a plan with six-digit periods, and each stake at unit 2, multiple 3.</summary>
        [Fact]
        public void VelbeliaPicksAndStakes()
        {
            IplayClassify Velbelia(IplayClassify c, string play, string line)
            {
                Assert.True(c.IsMatching(play, LocalLotteryEnum.重庆时时彩));
                c.AnalysisPlan("----------P----------\r\n" + line + "\r\n当前计划统计", "P");
                return c;
            }
            // The 前二复式 pick is read from the line after the blank line, since its plan line
            // carries no numbers in brackets. The six-digit periods such as 202601 have to be read
            // as well.
            Assert.Equal("0123456,3456789", Velbelia(new velbeliaPlayZXFS(), "前二复式", "202601-202610期 前二直选复式 202605等开\r\n\r\n0123456,3456789").PlanBettingNum);
            // Stakes at unit 2 and multiple 3. Killing 1, 7 and 9 leaves 7 digits: 7 × 6 = 42.
            // Group three of 1234 makes 4 × 3 = 12 bets: 72. Group six of 12345 makes 10
            // combinations: 60.
            Assert.Equal(42, Velbelia(new velbeliaPlaySHJH(), "个位杀3码", "101-110期 定位胆个位杀3码(179) 0105等开").GetMoney(2, 3));
            Assert.Equal(72, Velbelia(new velbeliaPlayZX3FS(), "后三组三复式", "101-110期 后三组三复式(1234) 0105等开").GetMoney(2, 3));
            Assert.Equal(60, Velbelia(new velbeliaPlayZX6FS(), "后三组六复式", "101-110期 后三组六复式(12345) 0105等开").GetMoney(2, 3));
        }

        [Fact]
        public void JxBigSmallChoiceFromThePlan()
        {
            // 小 on the champion gives the numbers 1 to 5, and 双 on the fourth place gives 2, 4, 6,
            // 8 and 10. Each pick is written as place, number and 1, and the picks are joined by
            // |.
            var jun = Read(PlayWebEnum.jx, "冠军大小", LocalLotteryEnum.北京pk10, "701-710期 冠军大小计划(小) 0703等开") as IJxPlay;
            Assert.Equal("冠军 1 1|冠军 2 1|冠军 3 1|冠军 4 1|冠军 5 1", jun.GetBetting());

            var ming = Read(PlayWebEnum.jx, "4名单双", LocalLotteryEnum.北京pk10, "801-810期 第4名单双计划(双) 0803等开") as IJxPlay;
            Assert.Equal("第四名 2 1|第四名 4 1|第四名 6 1|第四名 8 1|第四名 10 1", ming.GetBetting());
        }

        [Theory]
        [InlineData(PlayWebEnum.jx, "五星独胆", LocalLotteryEnum.重庆时时彩)]
        [InlineData(PlayWebEnum.hx, "任选二5码", LocalLotteryEnum.广东十一选五)]
        [InlineData(PlayWebEnum.al, "3号车位置", LocalLotteryEnum.北京pk10)]
        public void PlayNameSet(PlayWebEnum site, string play, LocalLotteryEnum lottery)
        {
            // On each of the three sites, the classifier keeps the play name it was asked for.
            Assert.Equal(play, PlayClassifyControl.GetClassify(site, play, lottery).PlayName);
        }
    }
}
