/*
 * Carries a password change: the user's code and name plus the old, new and confirmation
 * passwords, checked by data annotations with messages from the ValidationMessages resources.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class ChangePasswordModel
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only text, and MaxLength(30) allows up to 30
        /// characters, so a 31-character password fails with the exceeded-length message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ValidationMessages), ErrorMessageResourceName = "MsgPasswordRequired")]
        [MaxLength(30, ErrorMessageResourceType = typeof(Resources.ValidationMessages), ErrorMessageResourceName = "MsgPasswordExceededMaxLength")]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        /// <summary>
        /// Only presence is checked, with no length cap.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ValidationMessages), ErrorMessageResourceName = "MsgOldPasswordRequired")]
        [DataType(DataType.Password)]
        public string OldPassword { get; set; }

        /// <summary>
        /// Compare checks this value against Password during validation. DataType.Password only
        /// marks the field for masked display and validates nothing.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ValidationMessages), ErrorMessageResourceName = "MsgConfirmPasswordRequired")]
        [DataType(DataType.Password)]
        [Compare("Password", ErrorMessageResourceType = typeof(Resources.ValidationMessages), ErrorMessageResourceName = "MsgConfirmPasswordMustMatchPassword")]
        public string ConfirmPassword { get; set; }
    }
}
