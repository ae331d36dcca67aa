/*
 * Holds display-ready strings for a medical insurance registration request, mostly as English and
 * Arabic pairs. It covers employee, department, section and position names, signatory and receiver
 * names, and the request status. Labels come from PermissionRequestRes, WFCommonRes,
 * VacationRequestRes and MedicalInsuranceRegisterRequestRes, and no property is validated.
 */
using Models.Common;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class MedicalInsuranceRegisterRequestFields
    {
        //Fields

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { set; get; }

        /// <summary>
        /// A string rather than a DateTime, so the caller must format the date before assigning it;
        /// this class applies no date format of its own.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "RequestDateLabel")]
        public string RequestDate { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameLabel")]
        public string SignatoryName { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameArLabel")]
        public string SignatoryNameAr { set; get; }

        /// <summary>
        /// This name and the department and section pairs below take their labels from
        /// VacationRequestRes rather than from this request's own resource class.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabelAr")]
        public string EmployeeNameAr { set; get; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabel")]
        public string DepartmentName { set; get; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabelAr")]
        public string DepartmentNameAr { set; get; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabel")]
        public string SectionName { set; get; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabelAr")]
        public string SectionNameAr { set; get; }

        /// <summary>
        /// Also a string, so a numeric employee code must be converted to text before it reaches
        /// this model.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeCodeLabel")]
        public string EmployeeCode { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameLabel")]
        public string PositionName { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameArLabel")]
        public string PositionNameAr { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "ReceiverUserNameArLabel")]
        public string ReceiverUserNameAr { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "ReceiverUserNameEnLabel")]
        public string ReceiverUserNameEn { set; get; }

        // Insurance Request Related - HR:

        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "MedicalInsuranceRequestStatusAr")]
        public string MedicalInsuranceRequestStatusAr { set; get; }
        
        /// <summary>
        /// The status is kept as ready text in each language, not as the numeric status code held
        /// on MedicalInsuranceRegisterRequestModel.
        /// </summary>
        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "MedicalInsuranceRequestStatusEn")]
        public string MedicalInsuranceRequestStatusEn { set; get; }
    }
}
