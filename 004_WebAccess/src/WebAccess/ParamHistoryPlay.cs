/*
 * Empty parameter type with only a public parameterless constructor.
 */
namespace WebAccess
{
    public class ParamHistoryPlay
    {
        public ParamHistoryPlay() { }
    }
}
