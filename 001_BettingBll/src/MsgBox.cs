/*
 * Shows messages for the web API: ShowMsg blocks on a modal box and returns true, while Show
 * displays the box on a thread-pool thread without blocking the caller.
 */
using System.Threading;
using System.Windows.Forms;
using WebAccess;

namespace BettingBll
{
    public  class MsgBox : IMsgBox
    {
        public bool ShowMsg(string msg)
        {
            MessageBox.Show(msg);
            return true;
        }

        public static void Show(string msg)
        {
            ThreadPool.QueueUserWorkItem(a=> {

                MessageBox.Show(msg);


            });
        }
    }
}
