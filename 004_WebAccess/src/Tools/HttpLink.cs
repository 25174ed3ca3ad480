/*
 * Holds a protected link string and check flag for derived classes.
 */
namespace Tools
{
    public class HttpLink
    {
        protected string _Link;
        protected bool _IsCheck;
    }
}
