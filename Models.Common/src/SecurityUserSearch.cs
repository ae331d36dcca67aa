/*
 * Holds the filters of a security user search on top of QuickSearchModel. Most filters are
 * nullable and can be left null.
 */
using Models.Base;
using System.Collections.Generic;

namespace Models.Common
{
    public class SecurityUserSearch : QuickSearchModel
    {
        //Security user
        public string SrchUserName { get; set; }

        public int? SrchSecurityGroupCode { get; set; }

        /// <summary>
        /// The admin and active filters are nullable ints rather than bools, so each holds a number
        /// or null.
        /// </summary>
        public int? SrchIsAdmin { get; set; }

        public int? SrchIsActive { get; set; }

        public int? SrchUserTypeCode { get; set; }

        public int? SrchEmpCode { get; set; }

        public byte? SrchLocationCode { get; set; }
        /// <summary>
        /// None of the list filters is created here, so each is null until it is set.
        /// </summary>
        public List<byte> SrchLocationCodeList { get; set; }

        public List<string> SrchUserSections { get; set; }
        public List<int?> SrchUserEmployees { get; set; }
        public List<int?> LevelCodes { get; set; }

        public int? SrchRandomPasswordStatus { get; set; }

        public int? SrchUserCode { get; set; }

        public string SrchDivitionCode { get; set; }

        /// <summary>
        /// Unlike the other filters, this is a plain int, so it defaults to 0 rather than null.
        /// </summary>
        public int SrchRecruitResponsibleInterview { get; set; }
    }
}
