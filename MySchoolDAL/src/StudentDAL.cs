/*
 * Holds the student queries: a login check by count, full-table reads mapped by hand or through
 * MyTool, a read filtered by grade, and an insert and a delete that report whether any row
 * changed. Every method except SelectStudent goes through SQLHelper and its configured connection.
 * SelectStudent builds its own connection and adapter and returns a raw DataTable.
 */
using MySchool.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace MySchool.DAL
{
    public class StudentDAL
    {
        /// <summary>
        /// 检查登录信息
        /// </summary>
        /// <param name="stu">账号 密码 封装成student表</param>
        /// <returns></returns>
        public bool IsLogin(Student stu)
        {
            bool res = false;
            string sql = "select count(1) from student where studentno=@StudentNo and loginpwd=@LoginPwd";
            // The ?? string.Empty keeps each parameter bound to a value, because a parameter whose
            // Value is null is treated as not supplied.
            SqlParameter[] sps = {
                                  new SqlParameter("@StudentNo",stu.StudentName ?? string.Empty),
                                  new SqlParameter("@LoginPwd",stu.LoginPwd ?? string.Empty)
                                 };
            int s=Convert.ToInt32(SQLHelper.ExecuteScalar(sql, sps));
            // count(1) returns how many rows match both the number and the password, so any
            // positive count means the login succeeds.
            if (s > 0)
            {
                res = true;
            }
            return res;
        }

        public List<Student> GetAllLogin()
        {
            List<Student> s = new List<Student>();   //定义集合 学生类型的集合
            string sql = "select *from Student ";
            // The SQL text is never empty, so ExecuteDataTable returns a table here and dt is not
            // null.
            DataTable dt=SQLHelper.ExecuteDataTable(sql);   //查询返回数据集
            foreach(DataRow row in dt.Rows)  //遍历集合中的行 
            {
                Student stu = new Student();   //学生类的实例对象
                // A DBNull StudentNo becomes an empty string, which makes Convert.ToInt32 throw a
                // FormatException.
                stu.StudentNo = Convert.ToInt32(row["StudentNo"].ToString());//将行的学号赋给学生编号
                stu.StudentName = row["StudentName"].ToString();//将行的姓名赋给学生姓名
                stu.LoginPwd = row["LoginPwd"].ToString();//将行的密码赋给密码
                s.Add(stu);//将集合和对象组合
            }
            return s;
        }
        /// <summary>
        /// 添加学生具体信息
        /// </summary>
        /// <param name="stu">学生标识符</param>
        /// <returns></returns>
        public bool AddStudent(Student stu)
        {
            try
            {
                bool res = false;
                // The insert lists no column names, so the eight values must follow the table's
                // column order.
                string sql = @"insert into student values(@LoginPwd,@StudentName,@Gender,@GradeId,@Phone,@Address,@Birthday,@Email)";

                SqlParameter[] SP ={
                                  new SqlParameter("@LoginPwd",stu.LoginPwd),
                                  new SqlParameter("@StudentName",stu.StudentName),
                                  new SqlParameter("@Gender",stu.Gender),
                                  new SqlParameter("@GradeId",stu.GradeId),
                                  new SqlParameter("@Phone",stu.Phone),
                                  new SqlParameter("@Address",stu.Address),
                                  new SqlParameter("@Birthday",stu.Birthday),
                                  new SqlParameter("@Email",stu.Email),
                                  };
                int count = SQLHelper.ExecuteNonQuery(sql, SP);
                if (count > 0)
                {
                    res = true;
                }
                return res;
            }
            catch (Exception)
            {
                
                // Rethrows the same exception unchanged, keeping its stack trace.
                throw;
            }
        }

        /// <summary>
        /// 查询student表中的所有数据
        /// </summary>
        /// <returns>返回Student表的记录</returns>
        public DataTable SelectStudent()
        {
             //连接
             string constr="Data Source=.;Initial Catalog=MySchool;uid=sa";
             //创建数据库连接对象
             SqlConnection conn = new SqlConnection(constr);
             //定义sql语句
             string sql="select * from Student";
             //定义sql语句关联数据库连接
             SqlDataAdapter sqladapter = new SqlDataAdapter(sql, conn);
             //结果集对应数据库中的表
             DataSet ds = new DataSet();
             //数据集对象回填执行者
             try { 
             // Fill opens and closes the connection itself and stores the rows in a table named
             // stuInfo, which the return line reads back by that name.
             sqladapter.Fill(ds, "stuInfo");
                }
             catch (DivideByZeroException)
             {
                 throw new DivideByZeroException("算数链接异常");
             }
             catch (SqlException)
             {

                 // SQL errors, and any other failure below, surface as a plain Exception carrying
                 // only this message, with the original exception not attached.
                 throw new Exception("数据连接异常!");
             }
             catch (Exception)
             {
                 throw new Exception("数据连接异常!");
             }
             return ds.Tables["stuInfo"];
        }
        public List<Student> getStudentsByGradeId(int gradeid)
        {
            string sql = "select * from student where gradeid=@id";

            SqlParameter sp = new SqlParameter("@id", gradeid);

            // The grade id travels as a parameter. MyTool then maps the rows to Student by column
            // name.
            DataTable dt = SQLHelper.ExecuteDataTable(sql, sp);

            MyTool mt = new MyTool();


            List<Student> slist = mt.DataTableToList<Student>(dt);

            return slist;
        }

        public bool DeleteStudent(int stuno)
        {
            bool res = false;
            string sql = "delete from  student where studentno=@stuno ";
            SqlParameter sp = new SqlParameter("@stuno", stuno);

            int count = SQLHelper.ExecuteNonQuery(sql, sp);
            // A count of 0 means no student had that number, so the method returns false rather
            // than raising an error.
            if (count > 0)
            {
                res = true;
            }
            return res;
        }
    }
}
