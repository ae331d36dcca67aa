/*
 * Holds one menu entry as settable properties with no logic, so nesting, ordering and visibility
 * are decided by whatever reads it.
 */
namespace NotificationServiceModels
{
    public class EmailSystemMenuModel
    {
        public int EmailSystemMenuCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Nullable, so an entry can carry no parent value at all.
        /// </summary>
        public int? ParentID { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public string ImageURL { get; set; }
        public string HTTPMethod { get; set; }
        public int? Sequence { get; set; }
        public string CommandName { get; set; }
        public bool? IsVisible { get; set; }
    }
}
