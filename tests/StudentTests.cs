/*
 * Checks StudentBLL's login, listing, adding and deleting against grade 90, which DbTest empties
 * before each test. Because of that, a test can expect exactly its own students there. NewStudent
 * fills only the password, name and grade, leaving phone, gender and birthday null for the
 * null-mapping case.
 */
using System;
using System.Data;
using System.Linq;
using MySchool.BLL;
using MySchool.DAL;
using MySchool.model;
using Xunit;

namespace MySchool.Tests
{
    public class StudentTests : DbTest
    {
        private readonly StudentBLL bll = new StudentBLL();

        [Fact]
        public void A_student_logs_in_with_number_and_password()
        {
            int stuno = NewStudent("Test Login", "pw123");
            // the number goes in StudentName, as the login form fills it
            Assert.True(bll.IsLogin(new Student { StudentName = stuno.ToString(), LoginPwd = "pw123" }));
        }

        [Fact]
        public void Login_fails_with_a_wrong_password()
        {
            int stuno = NewStudent("Test Login", "pw123");
            Assert.False(bll.IsLogin(new Student { StudentName = stuno.ToString(), LoginPwd = "wrong" }));
        }

        [Fact]
        public void All_students_are_listed()
        {
            int stuno = NewStudent("Test Everyone", "pw1");
            Student s = bll.GetAllstudent().Single(x => x.StudentNo == stuno);
            Assert.Equal("Test Everyone", s.StudentName);
            // The listing returns the stored password column as it is.
            Assert.Equal("pw1", s.LoginPwd);
        }

        [Fact]
        public void A_student_is_added_with_all_fields()
        {
            Assert.True(bll.AddStudent(new Student { LoginPwd = "pw2", StudentName = "Test New", Gender = "F", GradeId = GradeId,
                Phone = "555-0101", Address = "2 School Road", Birthday = new DateTime(2011, 3, 4), Email = "new@school.test" }));
            // Single holds because AddStudent made the grade's only student.
            DataRow row = SQLHelper.ExecuteDataTable("select * from student where gradeid=@p0", P(GradeId)).Rows.Cast<DataRow>().Single();
            // The first eight columns, in table order, are the values given. The database-assigned
            // studentno lies outside them and is checked on its own.
            Assert.Equal(new object[] { "pw2", "Test New", "F", GradeId, "555-0101", "2 School Road", new DateTime(2011, 3, 4), "new@school.test" },
                row.ItemArray.Take(8));
            Assert.True((int)row["studentno"] > 0);
        }

        [Fact]
        public void Students_of_a_grade_are_listed()
        {
            int first = NewStudent("Test First"), second = NewStudent("Test Second");
            // A grade 91 student is inserted only to show it stays out of grade 90's list.
            NewStudent("Test Other", gradeId: OtherGrade);
            var students = bll.getStudentsByGradeId(GradeId).OrderBy(s => s.StudentNo).ToList();
            Assert.Equal(new[] { first, second }, students.Select(s => s.StudentNo));
            Assert.Equal(new[] { "Test First", "Test Second" }, students.Select(s => s.StudentName));
            Assert.All(students, s => Assert.Equal(GradeId, s.GradeId));
        }

        [Fact]
        public void Null_columns_map_to_defaults()
        {
            NewStudent("Test Nulls");
            // Exactly one student exists in grade 90, the one inserted just above.
            Student s = bll.getStudentsByGradeId(GradeId).Single();
            Assert.Null(s.Phone);
            Assert.Null(s.Gender);
            Assert.Equal(default(DateTime), s.Birthday);
        }

        [Fact]
        public void A_student_is_deleted_by_number()
        {
            int stuno = NewStudent("Test Leaving");
            Assert.True(bll.DeleteStudent(stuno));
            Assert.Empty(bll.getStudentsByGradeId(GradeId));
            // Deleting a number that no longer exists returns false.
            Assert.False(bll.DeleteStudent(stuno));
        }
    }
}
