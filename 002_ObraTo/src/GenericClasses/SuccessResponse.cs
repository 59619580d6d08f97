/*
 * The outcome of a service call: whether it succeeded and, if not, why. The generic form also
 * carries the call's result; constructing it with a result marks it successful.
 */
namespace ObraTo.GenericClasses
{
    public class SuccessResponse
    {
        public SuccessResponse()
        {
            ErrorMessage = string.Empty;
        }

        public SuccessResponse(bool isSuccessful) : this()
        {
            IsSuccessful = isSuccessful;
        }

        public bool IsSuccessful { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class SuccessResponse<T> : SuccessResponse
    {
        public SuccessResponse()
        {
        }

        public SuccessResponse(T result) : base(true)
        {
            Result = result;
        }

        public T Result { get; set; }
    }
}
