/*
 * Checks that GradeBLL returns grade 90, which DbTest inserts, with its name in the DataTable and
 * in both list forms. It also checks that SubjectBLL lists exactly grade 90's two subjects.
 */
using System.Data;
using System.Linq;
using MySchool.BLL;
using Xunit;

namespace MySchool.Tests
{
    public class GradeSubjectTests : DbTest
    {
        [Fact]
        public void Grades_are_listed_as_a_table_and_as_lists()
        {
            GradeBLL bll = new GradeBLL();
            DataRow row = bll.LoadAllGrade().Select("gradeid=" + GradeId).Single();
            Assert.Equal("Test Grade", row["gradename"]);
            Assert.Equal("Test Grade", bll.LoadAllGradeToList().Single(g => g.GradeId == GradeId).GradeName);
            Assert.Equal("Test Grade", bll.getAllGradeList().Single(g => g.GradeId == GradeId).GradeName);
        }

        [Fact]
        public void Subjects_of_a_grade_are_listed()
        {
            // Sorted here so the check does not depend on the BLL's order: 901 then 902, that is
            // SubjectA then SubjectB.
            var subjects = new SubjectBLL().getAllSubjectByGradeId(GradeId).OrderBy(s => s.SubjectId).ToList();
            Assert.Equal(new[] { SubjectA, SubjectB }, subjects.Select(s => s.SubjectId));
            Assert.Equal(new[] { "Test Algebra", "Test Biology" }, subjects.Select(s => s.SubjectName));
            Assert.All(subjects, s => Assert.Equal(GradeId, s.GradeId));
        }
    }
}
