/*
 * Checks ResultBLL against two results made in the constructor: Test Alice scored 88 in Test
 * Algebra and Test Bob 75 in Test Biology. Each search case gives a subject id (-1 for any) and a
 * name keyword, with the expected names joined in order.
 */
using System;
using System.Linq;
using MySchool.BLL;
using MySchool.DAL;
using MySchool.model;
using Xunit;

namespace MySchool.Tests
{
    public class ResultTests : DbTest
    {
        public ResultTests()
        {
            // NewStudent runs while the arguments are built, so @p0 and @p1 are the two new
            // student numbers and @p2, @p3 the subjects.
            SQLHelper.ExecuteNonQuery("insert into result values(@p0,@p2,88,'2026-01-02'),(@p1,@p3,75,'2026-01-03')",
                P(NewStudent("Test Alice"), NewStudent("Test Bob"), SubjectA, SubjectB));
        }

        [Fact]
        public void All_results_are_listed_with_names()
        {
            ResultExt r = new ResultBLL().getAllResult().Single(x => x.StudentName == "Test Alice");
            Assert.Equal("Test Algebra", r.SubjectName);
            Assert.Equal(88, r.StudentResult);
            Assert.Equal(new DateTime(2026, 1, 2), r.ExamDate);
        }

        [Theory]
        [InlineData(-1, "", "Test Alice,Test Bob")]
        [InlineData(SubjectB, "", "Test Bob")]
        [InlineData(-1, "Ali", "Test Alice")]
        [InlineData(SubjectA, "Bob", "")]
        public void Results_are_searched_by_subject_and_name_keyword(int subjectid, string stuname, string expected)
        {
            var found = new ResultBLL().getResultByParameter(subjectid, stuname);
            Assert.All(found, r => Assert.Contains(stuname, r.StudentName));
            // Other students' rows are filtered out by the "Test " prefix so stray data cannot
            // change the outcome; SubjectA with "Bob" matches nothing and joins to an empty
            // string.
            Assert.Equal(expected, string.Join(",", found.Where(r => r.StudentName.StartsWith("Test ")).Select(r => r.StudentName).OrderBy(n => n)));
        }
    }
}
