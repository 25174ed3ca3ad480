/*
 * Tests a lottery issue number against codes parsed from a plan text. The issue number is trimmed
 * to the width of a code string and then compared with that code. The play classes call IsEqual,
 * which picks the wait count in the multi-period form and the start code in the single-period
 * form.
 */
using System;
using System.Collections.Generic;

namespace PlayClassifies.LocalClassify
{
    static class Tools
    {
        public static bool isNewPlan(double starNum, double endNum, double Num, string lotteryId, double waitCount)
        {
            return DEFAULT(starNum, endNum, Num, waitCount);
        }

        /// <summary>
        /// True only when num equals starNum + waitCount - 1 and also lies at or above starNum or
        /// at or below endNum. For example, starNum 5 and waitCount 3 give true only for num 7.
        /// </summary>
        private static bool DEFAULT(double starNum, double endNum, double num, double waitCount)
        {
            if (num >= starNum || num <= endNum)
            {
                if (num == starNum + waitCount - 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 按起始码的长度截取期号末尾
        /// </summary>
        public static double NumCutting(this double num, string starNum)
        {
            // Keeps only as many trailing digits as starNum has characters: 1230045 with "045"
            // becomes "045", which parses to 45. A number no longer than starNum comes back
            // unchanged.
            if (num.ToString().Length > starNum.Length)
            {
                var s = num.ToString();
                num = double.Parse(s.Remove(0, s.Length - starNum.Length));
            }
            return num;
        }

        /// <summary>
        /// Same test as DEFAULT, but it first trims num to the width of StarNum and parses the
        /// three codes from text.
        /// </summary>
        [Obsolete]
        public static bool QhEqual(double num, string StarNum, string EndNum, string WaitCount)
        {
            num = NumCutting(num, StarNum);
            var star = double.Parse(StarNum);
            var end = double.Parse(EndNum);
            var wait = double.Parse(WaitCount);
            if (num >= star || num <= end)
            {
                if (num == star + wait - 1)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsEqualQh1(double num, string StarNum)
        {
            num = NumCutting(num, StarNum);
            var star = double.Parse(StarNum);
            if (num == star)
            {
                return true;
            }
            return false;
        }

        public static bool IsEqualQh(double num, string waitCount)
        {
            // Trims num to the width of waitCount, so 1230045 with "045" compares 45 with 45 and
            // returns true.
            num = NumCutting(num, waitCount);
            return double.Parse(waitCount) == num;
        }

        public static bool IsEqual(double Num, string starNum, string waitCount, bool isPhase3)
        {
            if (isPhase3)
            {
                return IsEqualQh(Num, waitCount);
            }
            return IsEqualQh1(Num, starNum);
        }
    }
}
