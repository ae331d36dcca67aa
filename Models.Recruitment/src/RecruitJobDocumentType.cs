/*
 * Declares an empty class with no members in this namespace.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;
namespace Models.Recruitment
{
    public class RecruitJobDocumentType
    {
    }
}
