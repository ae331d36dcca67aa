/*
 * Describes a recommendation type by code and English and Arabic names, with a flag saying whether
 * a comment is mandatory.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class RecommendationTypeModel
    {
        public int RecommendationTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool CommentMandatory { get; set; }
    }
}
