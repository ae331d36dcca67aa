/*
 * Adds a transfer date, held as a string with a display label, to the shared RequestFields.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class TransferRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferDateLabel")]
        public string TransferDate { get; set; }
    }
}
