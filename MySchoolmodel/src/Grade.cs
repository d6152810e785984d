/*
 * Holds one grade's numeric id and name as a plain record with no checks; Program reads these from
 * GradeBLL's lists.
 */
namespace MySchool.model
{
    /// <summary>
    /// 年级
    /// </summary>
    public class Grade
    {
        private int gradeId;
        private string gradeName;

        public int GradeId
        {
            get => this.gradeId;
            set => this.gradeId = value;
        }

        public string GradeName
        {
            get => this.gradeName;
            set => this.gradeName = value;
        }
    }
}
