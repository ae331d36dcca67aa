/*
 * Describes a unit of measure for inventory items: its codes and names, a linked gauge code with a
 * nullable link factor, a closed flag and the items that use it.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class InvItemUnitsModel
    {
        public int UnitCode { get; set; }
        public string UnitNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string LinkedGaugeCode { get; set; }
        public double? LinkFactor { get; set; }
        public byte? Closed { get; set; }

        public virtual List<InvItemsModel> INV_Items { get; set; }
    }
}
