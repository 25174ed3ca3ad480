/*
 * Carries a single user balance as text, for one response shape.
 */
namespace WebAccess.Model
{
    public class AlBalanceInfo
    {
        public string user_balance;
     }
}
