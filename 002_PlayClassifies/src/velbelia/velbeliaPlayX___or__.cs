using System;
namespace PlayClassifies.velbelia
{
    partial class velbeliaPlayX位大小or单双 : IplayClassify
    {
        private string _waitCount = "";

        public bool IsMatching(string str, LocalLotteryEnum lottery)
        {
            return false;
        }

        /// <summary>
        /// StarNum and EndNum are declared in another part of this partial class; all three values
        /// must be numeric.
        /// </summary>
        public bool isNewPlan(double Num,string lotteryId)
        {
            double start = Num;
            double star = Double.Parse(StarNum);
            double end = Double.Parse(EndNum);
            double wait = Double.Parse(_waitCount);
            return velbeliaTool.isNewPlan(star, end, start, lotteryId, wait);
        }
    }
}
