/*
 * Generic result that pairs a boolean success flag with a typed data value.
 */
namespace WebAccess
{
    class ResultData<T>
    {
        public bool isTrue;
        public T data;
    }
}
