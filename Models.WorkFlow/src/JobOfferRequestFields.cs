/*
 * Adds no members, so it carries only what RequestFields defines.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class JobOfferRequestFields : RequestFields
    {
    }
}
