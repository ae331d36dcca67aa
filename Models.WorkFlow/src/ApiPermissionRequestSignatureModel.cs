/*
 * Represents one approval signature on a permission request for API responses, mirroring the
 * stored signature columns and adding display fields, navigation properties and read-only strings
 * derived from them. RequestDateStr and PermissionRequestStr read the linked request through
 * PermissionRequestCodeNavigation, so they yield text only when that navigation has been
 * populated.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.WorkFlow
{
    public  class ApiPermissionRequestSignatureModel : IAuditModel
    {

        public long PermissionRequestSignatureId { get; set; }

        public long PermissionRequestId { get; set; }

        public int StepNumber { get; set; }

        public int UserId { get; set; }

        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }


        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string Email { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// True for any non-empty SignatureCommentInverse, including one that is only whitespace.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (String.IsNullOrEmpty(SignatureCommentInverse))
                    return false;
                else return true;
            }
        }

        public string EmployeeName { get; set; }

        //Used for API only
        public string RequestDateStr { 
            // Returns the request's AddDate as yyyy-MM-dd, or an empty string when the navigation
            // is null; the custom format still uses the current culture's calendar.
            get
            {
                if (PermissionRequestCodeNavigation != null)
                {
                    return PermissionRequestCodeNavigation.AddDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        //Used for API only
        public string PermissionRequestStr { 
            // Follows the same rule as RequestDateStr, but reads the request's PermissionsDate
            // instead of its AddDate.
            get
            {
                if (PermissionRequestCodeNavigation != null)
                {
                    return PermissionRequestCodeNavigation.PermissionsDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        public int? MissionPlaceCode { get; set; }

        public virtual ApiPermissionRequestModel PermissionRequestCodeNavigation { get; set; }

        public virtual SecurityUserModel UserCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
    }
}
