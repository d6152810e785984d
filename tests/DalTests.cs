/*
 * Calls StudentDAL and SQLHelper directly against the grade 90 rows that DbTest sets up and
 * removes. SQLHelper is tried in each form: update count, scalar, table and reader. The overload
 * taking a CommandType and a null third argument is also tried; the tests show it returns the
 * scalar, or 0 with the work undone when a statement fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MySchool.DAL;
using Xunit;

namespace MySchool.Tests
{
    public class DalTests : DbTest
    {
        [Fact]
        public void SelectStudent_gives_the_student_table()
        {
            int stuno = NewStudent("Test Table");
            DataTable dt = new StudentDAL().SelectStudent();
            // DataTable.Select takes a filter expression, so the number is joined into it; Single
            // fails if the row is missing or appears twice.
            Assert.Equal("Test Table", dt.Select("studentno=" + stuno).Single()["studentname"]);
        }

        [Fact]
        public void SQLHelper_runs_updates_and_queries()
        {
            int stuno = NewStudent("Test Helper");
            Assert.Equal(1, SQLHelper.ExecuteNonQuery("update student set phone=@p0 where studentno=@p1", P("555-0199", stuno)));
            Assert.Equal("555-0199", SQLHelper.ExecuteScalar("select phone from student where studentno=@p0", P(stuno)));
            Assert.Equal("Test Helper", SQLHelper.ExecuteDataTable("select * from student where studentno=@p0", P(stuno)).Rows[0]["studentname"]);
            using (SqlDataReader reader = SQLHelper.ExecuteDataReader("select studentname from student where gradeid=@p0", P(GradeId)))
            {
                Assert.True(reader.Read());
                Assert.Equal("Test Helper", reader["studentname"]);
                // DbTest clears grade 90's students before each test, so the one just inserted is
                // the only row and a second Read gives false.
                Assert.False(reader.Read());
            }
            // The scalar is the studentno found by the new email, so it only matches if the update
            // ran before the select in the same call.
            Assert.Equal(stuno, SQLHelper.ExecuteScalar("update student set email=@p0 where studentno=@p1;select studentno from student where email=@p0",
                CommandType.Text, null, P("helper@school.test", stuno)));
            Assert.Equal("helper@school.test", SQLHelper.ExecuteScalar("select email from student where studentno=@p0", P(stuno)));
        }

        [Fact]
        public void The_transaction_form_rolls_back_and_returns_0_when_a_statement_fails()
        {
            int stuno = NewStudent("Test Rollback");
            // "select 1/0" fails after the update has run. Phone is expected still null, as
            // NewStudent leaves it, which shows the update was rolled back.
            Assert.Equal(0, SQLHelper.ExecuteScalar("update student set phone='555-0200' where studentno=@p0;select 1/0", CommandType.Text, null, P(stuno)));
            Assert.Equal(DBNull.Value, SQLHelper.ExecuteScalar("select phone from student where studentno=@p0", P(stuno)));
        }
    }
}
