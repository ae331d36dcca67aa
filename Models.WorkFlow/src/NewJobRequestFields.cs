/*
 * Adds nothing to RequestFields; it gives new job requests a type of their own.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
   public class NewJobRequestFields : RequestFields
    {
    }
}
