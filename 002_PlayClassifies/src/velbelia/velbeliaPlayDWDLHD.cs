/*
 * Declares an empty class that holds only a parameterless constructor.
 */
namespace PlayClassifies.velbelia
{
    class velbeliaPlayDWDLHD
    {
        public velbeliaPlayDWDLHD()
        {
        }
    }
}
