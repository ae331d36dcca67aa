/*
 * Reuses every MasterRequestsModel member under its own type name and adds none.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
namespace Models.WorkFlow
{
    public class ParentRequestModel : MasterRequestsModel
    {
    }
}
