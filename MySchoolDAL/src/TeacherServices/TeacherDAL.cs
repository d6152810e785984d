/*
 * Adds, lists and deletes teachers through SQLHelper. Listing joins the grade table, so each
 * Teacher carries a Grade holding only its name. Deletion removes several teachers in one
 * statement built from an id array.
 */
using MySchool.model;
using MySchool.model.TeacherModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace MySchool.DAL.TeacherServices
{
    public class TeacherDAL
    {
       
        /// <summary>
        /// 添加teacher信息
        /// </summary>
        /// <param name="teacher">teacher对象</param>
        /// <returns></returns>
        public bool AddTeacher(Teacher teacher)
        {
            bool res = false;
            // No column list is given, so the four values must match the Teacher table's column
            // order.
            string sql = @"insert into Teacher values(@name,@age,@teachyear,@gradeid)";

            SqlParameter[] SpArr ={
                                    new SqlParameter("@name",teacher.Name),
                                    new SqlParameter("@age",teacher.Age),
                                    new SqlParameter("@teachyear",teacher.TeachYear),
                                    new SqlParameter("@gradeid",teacher.GradeId)
                                     };
            int count = SQLHelper.ExecuteNonQuery(sql,CommandType.Text, SpArr);
            if (count>0){
                res = true;
            }
            return res;
        }

        public List<Teacher> SelectAllTeacher()
        {
            string sql = "select id,name,age,teacheryear,gradename from Teacher,grade where teacher.gradeid=grade.gradeid";
            DataTable dt = SQLHelper.ExecuteDataTable(sql);
            List<Teacher> tlist = new List<Teacher>();
            foreach (DataRow dr in dt.Rows)
            {
                Teacher teacher = new Teacher();
                // Only the columns selected above are read, and GradeDH gets a new Grade with just
                // GradeName filled. DataRow lookups ignore case, so "TeacherYear" finds the
                // teacheryear column.
                teacher.Id = Convert.ToInt32(dr["id"]);
                teacher.Name = dr["name"].ToString();
                teacher.Age = Convert.ToInt32(dr["age"]);
                teacher.TeachYear = Convert.ToInt32(dr["TeacherYear"]);
                teacher.GradeDH = new Grade()
                {
                    GradeName=dr["gradename"].ToString()
                };
                tlist.Add(teacher); 
            }
            return tlist;
        }

        public bool DelTeacher(int[] ids)
        {
            // An empty array returns false without touching the database.
            if (ids.Length == 0)
                return false;
            StringBuilder sb = new StringBuilder();
            foreach (int id in ids)
            {
                sb.Append(id+",");
            }
            // For ids {3, 7} the loop builds "3,7,", and TrimEnd drops the last comma. The
            // statement then becomes delete from Teacher where id in(3,7).
            string str = sb.ToString().TrimEnd(',');
            string sql = "delete from Teacher where id in(" + str + ")";
            bool res = false;
            int count = SQLHelper.ExecuteNonQuery(sql);
            // True when at least one of the listed ids existed and was deleted.
            if (count>0)
            {
                res = true;
            }
            return res;
           
        }
    }
}
