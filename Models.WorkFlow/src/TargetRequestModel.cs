/*
 * Models target requests. TargetRequestModel records, under a master request, the measure category
 * and assignment, an achievement as a number, date or status, the payout, a comment, and approval
 * and waiver flags. It also links to an achievement status object. TargetAchievementStatusModel
 * names a status and carries a factor. The grid type repeats the request values on the shared
 * request grid row.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ResTargetRequestRes = Models.WorkFlow.Resources.TargetRequestRes;
using System;

namespace Models.WorkFlow
{
    #region TargetRequestFields
    public class TargetRequestFields : RequestFields
    {


    }
    #endregion

    #region TargetAchievementStatusModel

    public class TargetAchievementStatusModel
    {
        public int TargetAchievementStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public double Factor { get; set; }
    }

    #endregion

    #region TargetRequestModel
    public class TargetRequestModel
    {
        public int? TargetRequestCode { get; set; }
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// Only MeasureCategoryCode carries validation, with its label and message from
        /// TargetRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(ResTargetRequestRes), Name = "MeasureCategoryLabel")]
        [Required(ErrorMessageResourceType = typeof(ResTargetRequestRes), ErrorMessageResourceName = "MeasureCategoryRequired")]
        public int MeasureCategoryCode { get; set; }
        public int MeasureSettingAssignationCode { get; set; }
        /// <summary>
        /// The three achievement members are nullable, so any of the number, the date and the
        /// status code may be left unset.
        /// </summary>
        public int? AchievementNumeric { get; set; }
        public DateTime? AchievementDate { get; set; }
        public int? AchievementStatusCode { get; set; }
        public double PayOut { get; set; }
        public string Comment { get; set; }
        public bool IsApproved { get; set; }
        public string ApprovedComment { get; set; }
        public bool IsWaived { get; set; }

        public virtual ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual TargetAchievementStatusModel AchievementStatusNavigation { get; set; }
    }
    #endregion

    #region TargetRequestOutPutGridModel
    /// <summary>
    /// Lists every entity value except MasterRequestCode and the navigations, and has no
    /// validation.
    /// </summary>
    public class TargetRequestOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        public int? TargetRequestCode { get; set; }
        public int MeasureCategoryCode { get; set; }
        public int MeasureSettingAssignationCode { get; set; }
        public int? AchievementNumeric { get; set; }
        public DateTime? AchievementDate { get; set; }
        public int? AchievementStatusCode { get; set; }
        public double PayOut { get; set; }
        public string Comment { get; set; }
        public bool IsApproved { get; set; }
        public string ApprovedComment { get; set; }
        public bool IsWaived { get; set; }
    }
    #endregion
}
