/*
 * Carries user sign-in and profile values, with DataAnnotations attributes supplying validation
 * limits and display labels whose text comes from the ValidationMessages and UserModelRes resource
 * classes. Only UserName and Password are validated; every other property is a plain value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NotificationServiceModels.Resources;

namespace NotificationServiceModels
{
    public class UserModel
    {
        /// <summary>
        /// Validation fails when the value is null, empty or whitespace, or longer than 50
        /// characters; for example, a 51-character name gives the UserNameExceededMaxLength
        /// message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ValidationMessages), ErrorMessageResourceName = "UserName")]
        [Display(ResourceType = typeof(UserModelRes), Name = "UserName")]
        [MaxLength(50, ErrorMessageResourceType = typeof(ValidationMessages), ErrorMessageResourceName = "UserNameExceededMaxLength")]
        public string UserName { get; set; }


        /// <summary>
        /// Same required and 50-character rules as UserName, each with its own message key.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ValidationMessages), ErrorMessageResourceName = "Password")]
        [Display(ResourceType = typeof(UserModelRes), Name = "Password")]
        [MaxLength(50, ErrorMessageResourceType = typeof(ValidationMessages), ErrorMessageResourceName = "PasswordExceededMaxLength")]
        public string Password { get; set; }
        public string Lang { get; set; }

        public string Skin { get; set; }

        public bool RememberMe { get; set; }

        public int? UserCode { get; set; }
        [Display(ResourceType = typeof(UserModelRes), Name = "NameEn")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(UserModelRes), Name = "NameAr")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Has no validation attributes, so empty or overlong values pass model validation.
        /// </summary>
        public string OldPassword { get; set; }
        [Display(ResourceType = typeof(UserModelRes), Name = "EnableSetting")]
        public bool EnableSetting { get; set; }
        [Display(ResourceType = typeof(UserModelRes), Name = "EnablePaySlip")]
        public bool EnablePaySlip { get; set; }

        public DateTime? MDT { get; set; }

    }
}
