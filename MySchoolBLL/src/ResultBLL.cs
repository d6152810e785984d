/*
 * Passes result queries straight to one ResultDAL per instance, with no checks or changes, and
 * returns its lists.
 */
using System.Collections.Generic;
using MySchool.DAL;
using MySchool.model;

namespace MySchool.BLL
{
    public class ResultBLL
    {
        /// <summary>
        /// 业务方法，获取全部学生的结果
        /// </summary>
        /// <returns></returns>
        public List<ResultExt> getAllResult()
        {
            return dal.getAllResult();
        }

        /// <summary>
        /// Although declared after getAllResult, this initializer runs at construction, so dal is
        /// set before either method runs.
        /// </summary>
        ResultDAL dal = new ResultDAL();

        /// <summary>
        /// 业务方法，根据学科和学生姓名的关键字模糊查询
        /// </summary>
        /// <param name="subjectid"></param>
        /// <param name="stuname"></param>
        /// <returns></returns>
        public List<ResultExt> getResultByParameter(int subjectid, string stuname)
        {
            return dal.getResultByParameter(subjectid, stuname);
        }
    
    }
}
