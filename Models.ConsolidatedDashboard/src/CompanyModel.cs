/*
 * Carries a company name and its Arabic name as two plain strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard
{
    public class CompanyModel
    {
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
    }
}
