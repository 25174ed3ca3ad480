/*
 * Message sink the API classes call to show text to the user.
 */
namespace WebAccess
{
    public interface IMsgBox
    {
        bool ShowMsg(string msg);
    }
}
