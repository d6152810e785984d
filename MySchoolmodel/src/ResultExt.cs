/*
 * Adds student and subject names to a result. Both names stay null until set, and they are never
 * checked against StudentNo or SubjectId.
 */
namespace MySchool.model
{
    public class ResultExt : Result
    {
        private string studentName;
        private string subjectName;

        public string StudentName
        {
            get => this.studentName;
            set => this.studentName = value;
        }

        public string SubjectName
        {
            get => this.subjectName;
            set => this.subjectName = value;
        }
    }
}
