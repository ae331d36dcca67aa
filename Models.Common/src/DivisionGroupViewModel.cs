/*
 * Pairs a division group code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class DivisionGroupViewModel
    {
        public int DivisionGroupCode { get; set; }

        public string DivisionGroupName { get; set; }

        public bool IsSelected { get; set; }
    }
}
