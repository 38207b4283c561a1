/*
 * Outcome of a validation check: whether it passed, plus a message.
 */
namespace ExpSplit.Utilities.IciciUpiModel
{
    public class ValidationResponse
    {
        public bool IsValid { get; set; }

        public string Message { get; set; }
    }
}
