/*
 * Carries a band code, English and Arabic names, an insurable value held as text and several
 * flags, plus a quick-search model that adds an optional numeric filter to QuickSearchModel.
 */
using Models.Base;
using Models.Common.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Models.Common
{
    public class BasisModel:IAuditModel
    {
        public int BandCode { get; set; }
        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string Insurable { get; set; }

        /// <summary>
        /// Basic and the two Mandatory flags are nullable, so unset means null rather than false,
        /// unlike ShowInAssignmentRequest.
        /// </summary>
        public bool? Basic { get; set; }

        public bool? Mandatory { get; set; }

        public bool? Mandatory_E { get; set; }

        public bool? OutofTotal { get; set; }

        public bool ShowInAssignmentRequest { get; set; }
    }

    public class BasisQuickSearchModel: QuickSearchModel
    {
        public int? SrchSystemEffect { get; set; }
    }
}
