/*
 * Describes one menu entry: code, validated English and Arabic names, parent link, request group,
 * controller, action, image, HTTP method, order, and a set of flags labelled on forms through
 * SystemMenuRes. Entries form a tree through ParentID, ParentSystemMenu and two child collections.
 * LoggedUser keeps lists of them for main, sub and favorite menus.
 */
using Models.Base;
using Models.Common.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class SystemMenuModel
    {
        public int? SystemMenuCode { get; set; }

        /// <summary>
        /// Required rejects null or empty names, and MaxLength allows up to 150 characters, so a
        /// 151-character name fails with NameExceededMaxLength. The Arabic name below follows the
        /// same rules.
        /// </summary>
        [Display(ResourceType = typeof(SystemMenuRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(SystemMenuRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(SystemMenuRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }


        [Display(ResourceType = typeof(SystemMenuRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(SystemMenuRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(SystemMenuRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Nullable, so an entry can have no parent. Nothing here checks that ParentID agrees with
        /// ParentSystemMenu.
        /// </summary>
        [Display(ResourceType = typeof(SystemMenuRes), Name = "ParentIDLabel")]
        public int? ParentID { get; set; }

        [Display(ResourceType = typeof(SystemMenuRes), Name = "GroupTypeRequest")]
        public byte? RequestTypeGroupCode { get; set; }


        [Display(ResourceType = typeof(SystemMenuRes), Name = "ControllerNameLabel")]
        public string ControllerName { get; set; }

        [Display(ResourceType = typeof(SystemMenuRes), Name = "ActionNameLabel")]
        public string ActionName { get; set; }

        [Display(ResourceType = typeof(SystemMenuRes), Name = "ImageURLLabel")]
        public string ImageURL { get; set; }
        [Display(ResourceType = typeof(SystemMenuRes), Name = "HTTPMethodLabel")]
        public string HTTPMethod { get; set; }


        /// <summary>
        /// Nullable, so an entry may have no order value, and any sort on Sequence has to place the
        /// nulls somewhere.
        /// </summary>
        [Display(ResourceType = typeof(SystemMenuRes), Name = "SequenceLabel")]
        public int? Sequence { get; set; }


        [Display(ResourceType = typeof(SystemMenuRes), Name = "IsVisibleLabel")]
        public bool IsVisible { get; set; }



        [Display(ResourceType = typeof(SystemMenuRes), Name = "ShowInPrivilegePageLabel")]
        public bool ShowInPrivilegePage { get; set; }


        [Display(ResourceType = typeof(SystemMenuRes), Name = "AddSecurityPrivilege")]
        public bool AddSecurityPrivilege { get; set; }

        [Display(ResourceType = typeof(SystemMenuRes), Name = "DALTATOAuthorizationActionFilterBeforeLabel")]
        public bool AddDALTATOAuthorizationActionFilterBefore { get; set; }

        /// <summary>
        /// Unlike its neighbours, this flag has no Display attribute, so forms get no resource
        /// label for it.
        /// </summary>
        public bool AddEndPointAndEndPointDetail { get; set; }


        [Display(ResourceType = typeof(SystemMenuRes), Name = "IsARequestMenuLabel")]
        public bool IsRequestMenu { get; set; }



        [Display(ResourceType = typeof(SystemMenuRes), Name = "IsASignatureMenuLabel")]
        public bool IsSignatureMenu { get; set; }
        public bool IsFavorite { get; set; }
        public string ParentName { get; set; }

        /// <summary>
        /// There are two child collections, a List and a virtual ICollection. Neither is created by
        /// the constructor, so both are null until set, as is ParentSystemMenu.
        /// </summary>
        public List<SystemMenuModel> SubSystemMenuList { get; set; }
        public bool IsSelect { get; set; }
        public virtual ICollection<SystemMenuModel> SubSystemMenus { get; set; }
        public virtual SystemMenuModel ParentSystemMenu { get; set; }

        public List<SystemMenuModuleModel> SystemMenuModules { get; set; }


        /// <summary>
        /// Creates only SystemMenuModules, as an empty list.
        /// </summary>
        public SystemMenuModel()
        {
            SystemMenuModules = new List<SystemMenuModuleModel>();
        }
    }
}
