/*
 * Extends the shared request fields with a disclaimer date, kept as text and labelled from the
 * resignation request resources.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    #region DisclaimerRequestFields
    public class DisclaimerRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "DisclaimerDateLabel")]
        public string DisclaimerDate { get; set; }

    }
    #endregion
}
