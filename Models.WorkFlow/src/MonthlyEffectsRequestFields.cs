/*
 * Adds nothing to RequestFields; it gives monthly effects requests a type of their own.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class MonthlyEffectsRequestFields : RequestFields
    {
    }
}
