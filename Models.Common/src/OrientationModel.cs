using System.Collections.Generic;
namespace Models.Common
{
    /// <summary>
    /// An orientation programme that employees attend and that files are attached to.
    /// </summary>
    public class OrientationModel
    {
        public int? OrientationCode { get; set; }

        public List<OrientationFileModel> OrientationFiles { get; set; }

        public List<EmployeOrientationModel> EmployeOrientations { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
