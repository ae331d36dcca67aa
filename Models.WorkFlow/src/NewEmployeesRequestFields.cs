/*
 * Holds the values of a new-employees request as display text. These cover the request and
 * commencement dates, the signatory and receiver names in Arabic and English, the position, staff
 * counts, the reason and the proposed salary. Labels for request data come from
 * NewEmployeesRequestRes, and labels for signatory and receiver names come from WFCommonRes.
 */
using System.ComponentModel.DataAnnotations;
using Resource = Models.WorkFlow.Resources.NewEmployeesRequestRes;
using CommonResource = Models.WorkFlow.Resources.WFCommonRes;

namespace Models.WorkFlow
{
    public class NewEmployeesRequestFields
    {

        [Display(ResourceType = typeof(Resource), Name = "RequestDateLabel")]
        public string RequestDate { get; set; }


        [Display(ResourceType = typeof(CommonResource), Name = "SignatoryNameLabel")]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "SignatoryNameArLabel")]
        public string SignatoryNameAr { get; set; }


        /// <summary>
        /// Counts, dates and salary are all strings, so they must be formatted before they are
        /// assigned. This class applies no numeric, date or required checks to them.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "RequiredNumberLabel")]
        public string RequiredNumber { get; set; }



        [Display(ResourceType = typeof(Resource), Name = "ExpectedCommencementDateLabel")]
        public string ExpectedCommencementDate { get; set; }


        [Display(ResourceType = typeof(Resource), Name = "PositionLabel")]
        public string PositionName { get; set; }


        [Display(ResourceType = typeof(Resource), Name = "AdditionalStaffCountLabel")]
        public string AdditionalStaffCount { get; set; }


        [Display(ResourceType = typeof(Resource), Name = "ReplacementCountLabel")]
        public string ReplacementCount { get; set; }


        [Display(ResourceType = typeof(Resource), Name = "ReasonForAdditionalStaffLabel")]
        public string ReasonForAdditionalStaff { get; set; }


        [Display(ResourceType = typeof(Resource), Name = "ProposedSalaryLabel")]
        public string ProposedSalary { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "ReceiverUserNameArLabel")]
        public string ReceiverUserNameAr { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "ReceiverUserNameEnLabel")]
        public string ReceiverUserNameEn { get; set; }


    }
}
