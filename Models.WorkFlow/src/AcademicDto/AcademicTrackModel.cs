/*
 * Holds track type, sub-contract group and assignment codes, and enforces one cross-field rule
 * through IValidatableObject.
 */
using Models.WorkFlow.AcademicResources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Track Model
    /// </summary>
    public class AcademicTrackModel : IValidatableObject
    {

        [Display(Name = nameof(AcademicCommonRes.ContractTypeLabel), ResourceType = typeof(AcademicCommonRes))]
        public int? TrackTypeCode { get; set; }

        public int? SubContractGroupCode { get; set; }
        
        public int? AssignmentCode { get; set; }

        /// <summary>
        /// A lazy iterator, so results are produced only when enumerated. With TrackTypeCode 2 and
        /// AssignmentCode null it yields one error bound to AssignmentCode. A null TrackTypeCode
        /// compares unequal to 2, so it yields no error.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            //Check the Track Type and ensure the Assignment has been set
                if (TrackTypeCode == 2)
                {
                    if (AssignmentCode == null)
                    {
                        yield return new ValidationResult(AcademicCommonRes.AssignmentRequired
                            , new[] { "AssignmentCode" });
                    }
                }
        }
    }
}
