using MySchool.DAL;
using MySchool.model;
using System.Collections.Generic;

namespace MySchool.BLL
{
    /// <summary>
    /// 科目BLL
    /// </summary>
   public class SubjectBLL
    {
        SubjectDAL dal = new SubjectDAL();
        /// <summary>
        /// 前端接口
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<Subject> getAllSubjectByGradeId(int id)
        {
            // Passes the grade id through unchanged; an id matching no grade is left to the data
            // layer to answer.
            return dal.getAllSubjectByGradeId(id);
        }
    }
}
