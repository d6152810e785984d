/*
 * Reads exam results joined with student and subject names and maps each row to ResultExt. It can
 * return all results, or filter them by subject and by part of a student name. Both methods select
 * the same four columns, so ResultExt properties must match studentname, subjectname,
 * studentresult and examdate for MyTool to fill them.
 */
using MySchool.model;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace MySchool.DAL
{
    public class ResultDAL
    {
        /// <summary>
        /// 查询所有学生成绩
        /// </summary>
        /// <returns></returns>
        public List<ResultExt> getAllResult()
        {
            string sql = "select studentname,subjectname,studentresult,examdate "
                        +"from student,subject,result "
                        +"where student.studentno=result.studentno "
                        +"and result.subjectid=subject.subjectid";
            DataTable dt = SQLHelper.ExecuteDataTable(sql);
            MyTool mt = new MyTool();
            List<ResultExt> reslist = mt.DataTableToList<ResultExt>(dt);


            return reslist;
        }

        /// <summary>
        /// 带条件查询学生成绩
        /// </summary>
        /// <param name="subjectid"></param>
        /// <param name="stuname"></param>
        /// <returns></returns>
        public List<ResultExt> getResultByParameter(int subjectid,string stuname)
        {
            //动态的生成sql
            string sql = "select studentname,subjectname,studentresult,examdate "
                       + "from student,subject, result "
                       + "where student.studentno=result.studentno "
                       + "and result.subjectid=subject.subjectid ";

            //如果科目id不是-1
            if (subjectid != -1)
            {
                // A subjectid of -1 means no subject filter. Any other value restricts the results
                // to that subject.
                sql += " and result.subjectid=@subid";
            }
            //只有文本框有值
            if (!string.IsNullOrEmpty(stuname))
            {
                // The name is matched as a substring: stuname "Li" becomes the pattern %Li%, so
                // any student name containing Li matches.
                sql += " and studentname like @name";
            }
            // Both parameters are always sent, but the SQL text only references those whose
            // conditions were appended above. SQL Server ignores a parameter the text does not
            // use.
            SqlParameter[] sps = {
                                  new SqlParameter("@subid",subjectid),
                                  new SqlParameter("@name","%"+stuname+"%")
                                 };
            DataTable dt = SQLHelper.ExecuteDataTable(sql, sps);
            MyTool mt = new MyTool();
            List<ResultExt> reslist = mt.DataTableToList<ResultExt>(dt);


            return reslist;
        }
    }
}
