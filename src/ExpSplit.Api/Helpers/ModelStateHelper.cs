/*
 * Flattens model-state validation errors into a plain list of messages, with an overload shaped as
 * a controller extension so actions can write this.GetErrorList(ModelState).
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace ExpSplit.Api.Helpers
{
    public static class ModelStateHelper
    {
        public static List<string> GetErrorList(this ModelStateDictionary modelState)
        {
            // Field keys are dropped, so messages from different fields sit side by side; a valid
            // state yields an empty list.
            return modelState.Values.SelectMany(x => x.Errors).Select(x => x.ErrorMessage).ToList();
        }

        public static List<string> GetErrorList(this ControllerBase controller, ModelStateDictionary modelState)
        {
            return modelState.GetErrorList();
        }
    }
}
