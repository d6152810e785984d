using System.Collections.Generic;
using MySchool.DAL;
using MySchool.model;

namespace MySchool.BLL
{
    /// <summary>
    ///  学生管理的BLL
    /// </summary>
    public class StudentBLL
    {

        StudentDAL dal = new StudentDAL();
        /// <summary>
        /// BLL判断学生是否登录
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public bool IsLogin(Student stu)
        {
            // The login decision is made entirely by the data layer; this layer only relays its
            // answer.
            bool result = dal.IsLogin(stu);           
            return result;
        }

        /// <summary>
        /// 获取所有学生的信息
        /// </summary>
        /// <returns></returns>
        public List<Student> GetAllstudent()
        {
            // Despite its name, the called data method is what supplies the full student list
            // here.
            return dal.GetAllLogin();
        }

        /// <summary>
        /// 业务方法：添加学生
        /// </summary>
        /// <param name="stu"></param>
        /// <returns></returns>
        public bool AddStudent(Student stu)
        {
            // The returned flag is the data layer's report of whether the insert succeeded; no
            // validation happens first.
            return dal.AddStudent(stu);
        }

        /// <summary>
        /// 业务方法：根据Gradeid进行学生条件筛选
        /// </summary>
        /// <param name="gradeid"></param>
        /// <returns></returns>
        public List<Student> getStudentsByGradeId(int gradeid)
        {
            return dal.getStudentsByGradeId(gradeid);
        }

        /// <summary>
        /// 业务方法：根据studentno删除学生
        /// </summary>
        /// <param name="stuno"></param>
        /// <returns></returns>
        public bool DeleteStudent(int stuno)
        {
            // Deletion is keyed by student number, passed through unchanged.
            return dal.DeleteStudent(stuno);
        }
    }
}
