namespace Models.WorkFlow
{
    using Models.Common;
    using Models.WorkFlow.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Models.Base;
    /// <summary>
    /// This model class is used to carry vacation plan Data.
    /// </summary>
    [Table("WF_VacationPlan", Schema = "dbo")]
    [PrimaryKey("VacationPlanCode")]
    public class VacationPlanModel
    {
        /// <summary>
        /// Gets or sets the Year.
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// Gets or sets the Month.
        /// </summary>
        public int Month { get; set; }


        /// <summary>
        /// Gets or sets the EmployeeCode.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int EmployeeCode { get; set; }


        /// <summary>
        /// Gets or sets the EmployeeName.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        /// <summary>
        /// Gets or sets the Day1.
        /// </summary>
        public Nullable<int> Day1 { get; set; }
        /// <summary>
        /// Gets or sets the Day2.
        /// </summary>
        public Nullable<int> Day2 { get; set; }
        /// <summary>
        /// Gets or sets the Day3.
        /// </summary>
        public Nullable<int> Day3 { get; set; }
        /// <summary>
        /// Gets or sets the Day4.
        /// </summary>
        public Nullable<int> Day4 { get; set; }
        /// <summary>
        /// Gets or sets the Day5.
        /// </summary>
        public Nullable<int> Day5 { get; set; }
        /// <summary>
        /// Gets or sets the Day6.
        /// </summary>
        public Nullable<int> Day6 { get; set; }
        /// <summary>
        /// Gets or sets the Day7.
        /// </summary>
        public Nullable<int> Day7 { get; set; }
        /// <summary>
        /// Gets or sets the Day8.
        /// </summary>
        public Nullable<int> Day8 { get; set; }
        /// <summary>
        /// Gets or sets the Day9.
        /// </summary>
        public Nullable<int> Day9 { get; set; }
        /// <summary>
        /// Gets or sets the Day10.
        /// </summary>
        public Nullable<int> Day10 { get; set; }
        /// <summary>
        /// Gets or sets the Day11.
        /// </summary>
        public Nullable<int> Day11 { get; set; }
        /// <summary>
        /// Gets or sets the Day12.
        /// </summary>
        public Nullable<int> Day12 { get; set; }
        /// <summary>
        /// Gets or sets the Day13.
        /// </summary>
        public Nullable<int> Day13 { get; set; }
        /// <summary>
        /// Gets or sets the Day14.
        /// </summary>
        public Nullable<int> Day14 { get; set; }
        /// <summary>
        /// Gets or sets the Day15.
        /// </summary>
        public Nullable<int> Day15 { get; set; }
        /// <summary>
        /// Gets or sets the Day16.
        /// </summary>
        public Nullable<int> Day16 { get; set; }
        /// <summary>
        /// Gets or sets the Day17.
        /// </summary>
        public Nullable<int> Day17 { get; set; }
        /// <summary>
        /// Gets or sets the Day18.
        /// </summary>
        public Nullable<int> Day18 { get; set; }
        /// <summary>
        /// Gets or sets the Day19.
        /// </summary>
        public Nullable<int> Day19 { get; set; }
        /// <summary>
        /// Gets or sets the Day20.
        /// </summary>
        public Nullable<int> Day20 { get; set; }
        /// <summary>
        /// Gets or sets the Day21.
        /// </summary>
        public Nullable<int> Day21 { get; set; }
        /// <summary>
        /// Gets or sets the Day22.
        /// </summary>
        public Nullable<int> Day22 { get; set; }
        /// <summary>
        /// Gets or sets the Day23.
        /// </summary>
        public Nullable<int> Day23 { get; set; }
        /// <summary>
        /// Gets or sets the Day24.
        /// </summary>
        public Nullable<int> Day24 { get; set; }
        /// <summary>
        /// Gets or sets the Day25.
        /// </summary>
        public Nullable<int> Day25 { get; set; }
        /// <summary>
        /// Gets or sets the Day26.
        /// </summary>
        public Nullable<int> Day26 { get; set; }
        /// <summary>
        /// Gets or sets the Day27.
        /// </summary>
        public Nullable<int> Day27 { get; set; }
        /// <summary>
        /// Gets or sets the Day28.
        /// </summary>
        public Nullable<int> Day28 { get; set; }
        /// <summary>
        /// Gets or sets the Day29.
        /// </summary>
        public Nullable<int> Day29 { get; set; }
        /// <summary>
        /// Gets or sets the Day30.
        /// </summary>
        public Nullable<int> Day30 { get; set; }
        /// <summary>
        /// Gets or sets the Day31.
        /// </summary>
        public Nullable<int> Day31 { get; set; }




    }

    /// <summary>
    /// This model class is used to Search  Vacation Plan Data.
    /// </summary>
    public class VacationPlanSearch
    {
        /// <summary>
        /// Gets or sets the section codes.
        /// </summary>
        public List<string> SectionCodes { get; set; }

        /// <summary>
        /// Gets or sets the Year.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Gets or sets the Month.
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeCode.
        /// </summary>
        public int? EmployeeCode { get; set; }

    }

}
