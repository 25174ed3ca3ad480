/*
 * Plain text fields for one bet log entry; the code shown applies no rules or conversions to them.
 */
namespace WebAccess.Model
{
    /// <summary>
    /// 用于存储投注信息
    /// </summary>
    public class BettingLogInf
    {
        public string TZHM;
        public string TZSL;
        public string QH;
        public string CZ;
        public string KJHM;
        public string ZJJE;
        public string YK;
        public string Key;
    }
}
