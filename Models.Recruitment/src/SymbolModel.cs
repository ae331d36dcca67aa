/*
 * Carries a symbol's code, name and icon as plain strings, with no validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class SymbolModel
    {
        public string SymbolCode { get; set; }
        public string SymbolName { get; set; }
        public string SymbolIcon { get; set; }

    }
}
