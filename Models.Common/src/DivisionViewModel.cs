/*
 * Pairs a string division code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class DivisionViewModel
    {
        public string DivisionCode { get; set; }

        public string DivisionName { get; set; }

        public bool IsSelected { get; set; }
    }
}
