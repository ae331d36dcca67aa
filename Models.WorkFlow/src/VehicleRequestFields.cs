namespace Models.WorkFlow
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Resources;
    using Models.Base;
    using Models.Personal;

    /// <summary>
    /// This model class is used to carry Vehicle Request Fields Data.
    /// </summary>
    public class VehicleRequestFields : RequestFields
    {
        /// <summary>
        /// Gets or sets the RequestFromTime.
        /// </summary>
        [Display(ResourceType = typeof(VehicleRequestRes), Name = "RequestFromTimeLabel")]
        public string RequestFromTime { get; set; }

        /// <summary>
        /// Gets or sets the RequestToTime.
        /// </summary>
       [Display(ResourceType = typeof(VehicleRequestRes), Name = "RequestToTimeLabel")]
        public string RequestToTime { get; set; }
    }
}
