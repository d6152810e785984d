/*
 * Holds a subject's id and name plus the id of the grade it belongs to, which
 * getAllSubjectByGradeId selects on.
 */
namespace MySchool.model
{
    /// <summary>
    /// 科目
    /// </summary>
    public class Subject
    {
        private int subjectId;
        private string subjectName;
        /// <summary>
        /// Refers to Grade.GradeId.
        /// </summary>
        private int gradeId;

        public int SubjectId
        {
            get => this.subjectId;
            set => this.subjectId = value;
        }

        public string SubjectName
        {
            get => this.subjectName;
            set => this.subjectName = value;
        }

        public int GradeId
        {
            get => this.gradeId;
            set => this.gradeId = value;
        }
    }
}
