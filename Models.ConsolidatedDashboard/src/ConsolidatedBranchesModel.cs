/*
 * Base row for side-by-side branch reports. It names one department, position and section by code
 * and display name, then gives 20 numbered branch-name columns and 20 matching room counts. Both
 * derived report rows add their own figures under the same 1 to 20 suffixes. Because the columns
 * are fixed properties, a row can describe at most 20 branches.
 */
namespace Models.ConsolidatedDashboard
{
    public class ConsolidatedBranchesModel
    {
        /// <summary>
        /// Codes are strings, not ints, so values such as "007" and "7" stay distinct.
        /// </summary>
        public string DepartmentName { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionName { get; set; }
        public string PositionCode { get; set; }
        public string SectionName { get; set; }
        public string SectionCode { get; set; }



        /// <summary>
        /// Unused name slots stay null, so reading BranchName12 on a row that covers fewer branches
        /// gives null rather than an empty string.
        /// </summary>
        public string BranchName1 { get; set; }
        public string BranchName2 { get; set; }
        public string BranchName3 { get; set; }
        public string BranchName4 { get; set; }
        public string BranchName5 { get; set; }
        public string BranchName6 { get; set; }
        public string BranchName7 { get; set; }
        public string BranchName8 { get; set; }
        public string BranchName9 { get; set; }
        public string BranchName10 { get; set; }
        public string BranchName11 { get; set; }
        public string BranchName12 { get; set; }
        public string BranchName13 { get; set; }
        public string BranchName14 { get; set; }
        public string BranchName15 { get; set; }
        public string BranchName16 { get; set; }
        public string BranchName17 { get; set; }
        public string BranchName18 { get; set; }
        public string BranchName19 { get; set; }
        public string BranchName20 { get; set; }


        /// <summary>
        /// RoomCountN is an int and reads 0 when slot N is not filled.
        /// </summary>
        public int RoomCount1 { get; set; }
        public int RoomCount2 { get; set; }
        public int RoomCount3 { get; set; }
        public int RoomCount4 { get; set; }
        public int RoomCount5 { get; set; }
        public int RoomCount6 { get; set; }
        public int RoomCount7 { get; set; }
        public int RoomCount8 { get; set; }
        public int RoomCount9 { get; set; }
        public int RoomCount10 { get; set; }
        public int RoomCount11 { get; set; }
        public int RoomCount12 { get; set; }
        public int RoomCount13 { get; set; }
        public int RoomCount14 { get; set; }
        public int RoomCount15 { get; set; }
        public int RoomCount16 { get; set; }
        public int RoomCount17 { get; set; }
        public int RoomCount18 { get; set; }
        public int RoomCount19 { get; set; }
        public int RoomCount20 { get; set; }
    }
}
