/*
 * Pairs an int location code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class LocationViewModel
    {
        public int LocationCode { get; set; }

        public string LocationName { get; set; }

        public bool IsSelected { get; set; }
    }
}
