/*
 * Adds an optional email template type filter to QuickSearchModel.
 */
using Models.Base;
using Models.Common;

namespace Models.AdminComm
{
    public class TransactionTemplateSearchModel : QuickSearchModel
    {
        public int? SrchEmailTemplateTypeCode { get; set; }
    }
}
