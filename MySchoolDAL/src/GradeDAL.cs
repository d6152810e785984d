/*
 * Loads every row of the grade table through SQLHelper.ExecuteDataTable and maps each one to a
 * Grade with MyTool's column-to-property copier.
 */
using MySchool.model;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
namespace MySchool.DAL
{
    public class GradeDAL
    {
        public List<Grade> getAllGradeList()
        {
            string sql = "select*from grade";
            DataTable dt = SQLHelper.ExecuteDataTable(sql);
            MyTool mt = new MyTool();
            List<Grade> glist = mt.DataTableToList<Grade >(dt);
            return glist;
        }
    }
   
}
