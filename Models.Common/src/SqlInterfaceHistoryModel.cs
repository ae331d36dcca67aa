/*
 * Records one stored query run: its text in Quary, when it ran and who ran it.
 */
using System;

namespace Models.Common
{
    public class SqlInterfaceHistoryModel
    {
        public int? Id { get; set; }
        public string Quary { get; set; }
        public DateTime RunDate { get; set; }
        public int RunBy { get; set; }
    }
}
