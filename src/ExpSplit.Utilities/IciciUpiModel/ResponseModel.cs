/*
 * Generic result wrapper holding a success flag, a message and a typed payload.
 */
namespace ExpSplit.Utilities.IciciUpiModel
{
    public class ResponseModel<T>
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
