/*
 * Holds one file attached to an air ticket offer, as a path or as base64 content. The attributes
 * map it to table WF_AirTicketOfferFile with key AirTicketOfferFileCode, under master table
 * WF_AirTicketOffer.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// Represents AirTicketOfferFile Model class.
    /// </summary>
    [Table("WF_AirTicketOfferFile", Schema = "dbo")]
    [PrimaryKey("AirTicketOfferFileCode")]
    [MasterTable("WF_AirTicketOffer", "dbo")]
    [MasterTableForeignKey("AirTicketOfferCode")]
    public class AirTicketOfferFileModel : IAuditModel
    {
        public int AirTicketOfferFileCode { get; set; }

        public int AirTicketOfferCode { get; set; }

        public string FilePath { get; set; }

        public string Filebase64 { get; set; }
    }
}
