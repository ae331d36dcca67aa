/*
 * Declares an empty model; its parameterless constructor does nothing, so instances carry no data.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow.AcademicDto
{
    #region GraduationProject
    public class AcademicGraduationProjectModel
    {
        public AcademicGraduationProjectModel()
        {
           
        }
    }
    #endregion
}
