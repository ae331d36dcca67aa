/*
 * Holds one lookup-table group's code, column name, and names in two languages.
 */
using Models.Base;

namespace Models.Common
{
    public class LookupTableGroupModel
    {
        public int LookupTableGroupCode { get; set; }

        public string ColumnName { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
