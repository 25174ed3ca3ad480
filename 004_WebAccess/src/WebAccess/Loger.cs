/*
 * Exposes one static NLog logger that HttpHelp uses to record failed requests.
 */
using NLog;

namespace WebAccess
{
    class Loger
    {
        public static Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
