/*
 * Links user types to disclaimer conditions. One model describes a pairing for display, with its
 * names and a selection flag, and a save model carries a user type with the ids picked for it.
 */
namespace Models.WorkFlow
{
    using Models.Base;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;



    #region UserTypeDisclaimerCondition Models


    public class UserTypeDisclaimerConditionModel
    {
        public int UserTypeDisclaimerConditionCode { get; set; }
        public int UserTypeCode { get; set; }
        public int DisclaimerConditionCode { get; set; }

        public string Name { get; set; }  // navigation من جدول فئات الموظفين
        public string Arabic_Name { get; set; } // navigation من جدول فئات الموظفين

        /// <summary>
        /// True when this condition is ticked for the user type in a selection list.
        /// </summary>
        public bool IsSelected { get; set; }

    }

    public class SaveUserTypeDisclaimerConditionModel
    {
        public int UserTypeCode { get; set; }
        /// <summary>
        /// Nothing here initialises or checks this array, so it may arrive null or empty.
        /// </summary>
        public int[] SelectedIds { get; set; }

    }
    #endregion
}
