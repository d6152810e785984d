/*
 * Passes teacher add, list and delete calls unchanged to a TeacherDAL created with each
 * TeacherBLL, and returns whatever that DAL gives back.
 */
using MySchool.DAL.TeacherServices;
using MySchool.model.TeacherModel;
using System.Collections.Generic;

namespace MySchool.BLL.TeacherManager
{
    public class TeacherBLL
    {
        TeacherDAL dal = new TeacherDAL();
        /// <summary>
        /// 添加一条教师信息
        /// </summary>
        /// <param name="teacher"></param>
        /// <returns></returns>
        public bool AddTeacher(Teacher teacher)
        {
            return dal.AddTeacher(teacher);
        }

        /// <summary>
        /// 查询所有教师信息
        /// </summary>
        /// <returns></returns>
        public List<Teacher> SelectAllTeacher()
        {
            return dal.SelectAllTeacher();
        }

        /// <summary>
        /// 根据id来删除教师信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DelTeacher(int[] ids)
        {
            // The ids array goes to the DAL as is, with no null, empty or duplicate checks here.
            return dal.DelTeacher(ids);
        }
    }
}
