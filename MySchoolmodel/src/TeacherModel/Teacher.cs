/*
 * Holds one teacher record as plain data, with pass-through properties and no validation.
 */
namespace MySchool.model.TeacherModel
{
    public class Teacher
    {
        private int id;
        private string name;
        private int age;
        private int teachYear;
        /// <summary>
        /// The grade is stored twice, as this numeric key and as the GradeDH object. Setting either
        /// one leaves the other unchanged, so callers must keep them in step.
        /// </summary>
        private int gradeId;
        private Grade gradeDH;

        public int Id
        {
            get => this.id;
            set => this.id = value;
        }

        public string Name
        {
            get => this.name;
            set => this.name = value;
        }

        public int Age
        {
            get => this.age;
            set => this.age = value;
        }

        public int TeachYear
        {
            get => this.teachYear;
            set => this.teachYear = value;
        }

        public int GradeId
        {
            get => this.gradeId;
            set => this.gradeId = value;
        }

        public Grade GradeDH
        {
            get => this.gradeDH;
            set => this.gradeDH = value;
        }
    }
}
