/*
 * Pairs a validity flag with an error message. The constructor sets both at once, and the public
 * setters still allow later changes.
 */
#region Imports


#endregion

namespace Models.Common
{
    public class ValidateUploadFileResult
    {
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }

        public ValidateUploadFileResult(bool isValid, string errorMessage)
        {
            IsValid = isValid;
            ErrorMessage = errorMessage;
        }
    }
}
