/*
 * Reads grade rows in three ways. LoadAllGrade returns the raw DataTable from SQLHelper.
 * LoadAllGradeToList maps that same table into Grade objects here. getAllGradeList hands the work
 * to a GradeDAL that each GradeBLL instance creates.
 */
using MySchool.DAL;
using MySchool.model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MySchool.BLL
{
    /// <summary>
    /// 年级BLL
    /// </summary>
    public class GradeBLL
    {
        /// <summary>
        /// 获取所有年级
        /// </summary>
        /// <returns></returns>
        public DataTable LoadAllGrade()
        {
            String sql = "select*from grade";
            DataTable dt = SQLHelper.ExecuteDataTable(sql);

            return dt;
        }

        /// <summary>
        /// 以泛型集合List<T>
        /// </summary>
        /// <returns></returns>
        public List<Grade> LoadAllGradeToList()
        {
            List<Grade> list = new List<Grade>();

            String sql = "select*from grade";
            DataTable dt = SQLHelper.ExecuteDataTable(sql);//dt有表结构，有数据

            //遍历dt，依次将每一行中的数据--->实体对象
            foreach (DataRow row in dt.Rows)//row:集合中的每一个元素(行)
            {
                // A new Grade is made for each row, so every list entry is its own object; an
                // empty table gives an empty list.
                Grade grade = new Grade();
                // A DBNull here makes Convert.ToInt32 throw, so any row without a grade id stops
                // the whole load.
                grade.GradeId = Convert.ToInt32(row["gradeid"]);
                grade.GradeName = row["GradeName"].ToString();

                //把grade对象，添加到List集合
                list.Add(grade);
            }

            return list;

        }

        /// <summary>
        /// Field initializers run when GradeBLL is constructed, so this GradeDAL exists before any
        /// method uses it.
        /// </summary>
        GradeDAL dal = new GradeDAL();

        /// <summary>
        /// 获取列表的业务方法
        /// </summary>
        /// <returns></returns>
        public List<Grade> getAllGradeList()
        {
            return dal.getAllGradeList();
        }
    }
}
