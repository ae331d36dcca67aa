using Models.Base;

namespace Models.Common
{
    /// <summary>
    /// Holds one mapping resource's code, names in two languages, and the table code it belongs to.
    /// </summary>
    public class MappingResourcesModel
    {
        public int MappingResourceCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int TableCode { get; set; }
    }
}
