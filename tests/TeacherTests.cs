/*
 * Checks TeacherBLL adding, listing with the grade name joined in, and deleting several ids at
 * once. It uses only teachers of grade 90, which DbTest removes afterwards.
 */
using System.Linq;
using MySchool.BLL.TeacherManager;
using MySchool.DAL;
using MySchool.model.TeacherModel;
using Xunit;

namespace MySchool.Tests
{
    public class TeacherTests : DbTest
    {
        private readonly TeacherBLL bll = new TeacherBLL();

        private Teacher[] OwnTeachers()
        {
            // Picks this test's teachers by the grade name "Test Grade", since their ids come from
            // the database; sorting by id keeps them in insertion order.
            return bll.SelectAllTeacher().Where(t => t.GradeDH.GradeName == "Test Grade").OrderBy(t => t.Id).ToArray();
        }

        [Fact]
        public void A_teacher_is_added()
        {
            Assert.True(bll.AddTeacher(new Teacher { Name = "Test Wang", Age = 40, TeachYear = 12, GradeId = GradeId }));
            Assert.Equal("Test Wang", SQLHelper.ExecuteScalar("select name from teacher where gradeid=@p0", P(GradeId)));
        }

        [Fact]
        public void Teachers_are_listed_with_their_grade_name()
        {
            // Inserted by SQL without an id, so the database supplies Id, which must then be
            // positive.
            SQLHelper.ExecuteNonQuery("insert into teacher values('Test Li',38,9,@p0)", P(GradeId));
            Teacher t = OwnTeachers().Single();
            Assert.Equal("Test Li", t.Name);
            Assert.Equal(38, t.Age);
            Assert.Equal(9, t.TeachYear);
            Assert.True(t.Id > 0);
        }

        [Fact]
        public void Several_teachers_are_deleted_in_one_call()
        {
            SQLHelper.ExecuteNonQuery("insert into teacher values('Test Li',38,9,@p0),('Test Zhao',50,25,@p0),('Test Sun',29,3,@p0)", P(GradeId));
            Teacher[] own = OwnTeachers();
            // With ids ascending, own[0] and own[2] are Li and Sun, so only Zhao should remain.
            Assert.True(bll.DelTeacher(new[] { own[0].Id, own[2].Id }));
            Assert.Equal(new[] { "Test Zhao" }, OwnTeachers().Select(t => t.Name));
            // An empty id array deletes nothing and returns false.
            Assert.False(bll.DelTeacher(new int[0]));
        }
    }
}
