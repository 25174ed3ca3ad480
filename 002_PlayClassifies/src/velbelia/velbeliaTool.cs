/*
 * Chooses an issue-number test by lottery id. Ids "1", "7" and "30001" drop the first eight
 * characters of the issue number before testing, and all other ids test it whole. Each test
 * returns true only when the number equals starNum + waitCount - 1 and lies at or above starNum or
 * at or below endNum.
 */
using System.Collections.Generic;

namespace PlayClassifies.velbelia
{
    class velbeliaTool
    {
        public static bool isNewPlan(double starNum, double endNum, double Num, string lotteryId, double waitCount)
        {
            bool result;
            // Id "27" and unknown ids both go to DEFAULT.
            switch (lotteryId)
            {
                case "1":
                    result = CQSSC(starNum, endNum, Num, waitCount);
                    break;
                case "7":
                    result = TXFFC(starNum, endNum, Num, waitCount);
                    break;
                case "30001":
                    result = TXFFC(starNum, endNum, Num, waitCount);
                    break;
                case "27":
                    result = DEFAULT(starNum, endNum, Num, waitCount);
                    break;
                default:
                    result = DEFAULT(starNum, endNum, Num, waitCount);
                    break;
            }
            return result;
        }

        private static bool CQSSC(double starNum, double endNum, double num, double waitCount)
        {
            // For example, num 123456789012 becomes "9012", which parses to 9012. A number whose
            // text is shorter than eight characters makes Remove throw
            // ArgumentOutOfRangeException.
            var n = double.Parse(num.ToString().Remove(0, 8));
            if (n >= starNum || n <= endNum)
            {
                if (n == starNum + waitCount - 1)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool TXFFC(double starNum, double endNum, double num, double waitCount)
        {
            var n = double.Parse(num.ToString().Remove(0, 8));
            if (n >= starNum || n <= endNum)
            {
                if (n == starNum + waitCount - 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With starNum 5, endNum 9 and waitCount 3, only num 7 returns true.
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
    }
}
