using System;
using System.Data.SqlClient;
using System.Linq;
using MySchool.DAL;
using Xunit;

namespace MySchool.Tests
{
    /// <summary>
    /// Database tests run one at a time. Each makes its own rows afresh: grade 90 with two subjects,
    /// and the students (some of grade 91), results and teachers of that grade, removed afterwards.
    /// </summary>
    [Collection("db")]
    public abstract class DbTest : IDisposable
    {
        protected const int GradeId = 90, OtherGrade = 91, SubjectA = 901, SubjectB = 902;

        protected DbTest()
        {
            Dispose();
            SQLHelper.ExecuteNonQuery("insert into grade values(@p0,'Test Grade');"
                + "insert into subject values(@p1,'Test Algebra',@p0),(@p2,'Test Biology',@p0)", P(GradeId, SubjectA, SubjectB));
        }

        /// <summary>
        /// Parameters @p0, @p1, ... for the values.
        /// </summary>
        protected static SqlParameter[] P(params object[] values)
        {
            return values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray();
        }

        /// <summary>
        /// Inserts a student (of grade 90 unless told) with only the required columns and returns its number.
        /// </summary>
        protected static int NewStudent(string name, string pwd = "secret", int gradeId = GradeId)
        {
            return Convert.ToInt32(SQLHelper.ExecuteScalar(
                "insert into student(loginpwd,studentname,gradeid) values(@p0,@p1,@p2) returning studentno", P(pwd, name, gradeId)));
        }

        public void Dispose()
        {
            SQLHelper.ExecuteNonQuery("delete from result where subjectid in(@p1,@p2);delete from student where gradeid in(@p0,@p3);"
                + "delete from teacher where gradeid=@p0;delete from subject where gradeid=@p0;delete from grade where gradeid=@p0",
                P(GradeId, SubjectA, SubjectB, OtherGrade));
        }
    }
}
