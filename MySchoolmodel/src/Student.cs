/*
 * Carries one student row between the layers as a property bag with no validation. The login form
 * puts the student number into StudentName and the password into LoginPwd for IsLogin, so
 * StudentName does not always hold a name. Columns that are null in the database come back as null
 * strings.
 */
namespace MySchool.model
{
    using System;

    /// <summary>
    /// 学生
    /// </summary>
    public class Student
    {
        /// <summary>
        /// Stays 0 on a new Student, since the database assigns the number on insert; Program reads
        /// it back from a later listing.
        /// </summary>
        private int studentNo;
        private string loginPwd;
        private string studentName;
        private string gender;
        private int gradeId;
        private string phone;
        private string address;
        /// <summary>
        /// A DateTime is a value type, so a null birthday column reads as default(DateTime) rather
        /// than null.
        /// </summary>
        private DateTime birthday;
        private string email;

        public int StudentNo
        {
            get => this.studentNo;
            set => this.studentNo = value;
        }

        public string LoginPwd
        {
            get => this.loginPwd;
            set => this.loginPwd = value;
        }

        public string StudentName
        {
            get => this.studentName;
            set => this.studentName = value;
        }

        public string Gender
        {
            get => this.gender;
            set => this.gender = value;
        }

        public int GradeId
        {
            get => this.gradeId;
            set => this.gradeId = value;
        }

        public string Phone
        {
            get => this.phone;
            set => this.phone = value;
        }

        public string Address
        {
            get => this.address;
            set => this.address = value;
        }

        public DateTime Birthday
        {
            get => this.birthday;
            set => this.birthday = value;
        }

        public string Email
        {
            get => this.email;
            set => this.email = value;
        }
    }
}
