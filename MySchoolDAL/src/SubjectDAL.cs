/*
 * Fetches the subjects belonging to one grade. The grade id is passed as an SQL parameter, and the
 * rows are mapped to Subject objects through MyTool.
 */
using MySchool.model;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace MySchool.DAL
{
    public class SubjectDAL
    {
        public List<Subject> getAllSubjectByGradeId(int id)
        {

            string sql = "select*from subject where gradeid=@id";

            SqlParameter sp = new SqlParameter("@id", id);

            DataTable dt = SQLHelper.ExecuteDataTable(sql, sp);
            MyTool mt = new MyTool();
            List<Subject> slist = mt.DataTableToList<Subject>(dt);

            return slist;

        }
    }
}
