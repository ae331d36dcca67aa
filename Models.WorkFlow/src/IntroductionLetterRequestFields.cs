/*
 * Extends RequestFields with display strings for an introduction letter request: the letter type
 * name and the letter authority name, each in a plain and an Ar variant. Labels come from
 * IntroductionLetterRequestRes, and nothing here validates or formats the values.
 */
using Models.Common;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;
using Models.Base;
using Models.BasicData;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class IntroductionLetterRequestFields : RequestFields
    {
        //Fields

        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterTypeAr")]
        public string LetterTypeName { get; set; }

        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterTypeEn")]
        public string LetterTypeNameAr { get; set; }

        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterAuthorityAr")]
        public string LetterAuthorityName { get; set; }

        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterAuthorityEn")]
        public string LetterAuthorityNameAr { get; set; }
    }
}
