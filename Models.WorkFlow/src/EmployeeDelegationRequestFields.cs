/*
 * Sealed request fields type that adds no members to its base.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public sealed class EmployeeDelegationRequestFields : RequestFields
    {
        public EmployeeDelegationRequestFields() : base() { }
    }
}
