/*
 * Turns a DataTable into a list of entities by reflection. Each cell is copied into the property
 * whose name matches its column, ignoring case. The DAL classes call this right after
 * SQLHelper.ExecuteDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MySchool.DAL
{
    class MyTool
    {
        public List<T> DataTableToList<T>(DataTable dt) //dt是一个表，有列有行
        {
            // A null table gives null, not an empty list. A table with no rows gives an empty
            // list.
            if (dt == null)
            {
                return null;
            }
            List<T> list = new List<T>();
            //遍历将每一行记录转成实体对象
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // Activator.CreateInstance<T> needs a public parameterless constructor on T.
                T t = Activator.CreateInstance<T>();
                System.Reflection.PropertyInfo[] proInfo = t.GetType().GetProperties();
                //遍历每一列
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    foreach (System.Reflection.PropertyInfo p in proInfo)
                    {
                        // Names are compared upper-cased, so a column STUDENTNAME fills a property
                        // StudentName. Columns with no matching property are skipped, and
                        // properties with no column keep their defaults.
                        if (dt.Columns[i].ColumnName.ToUpper().Equals(p.Name.ToUpper()))
                        {
                            if (dt.Rows[j][i] != DBNull.Value)
                            {
                                p.SetValue(t, dt.Rows[j][i], null);//给t赋值
                            }
                            else
                            {
                                // DBNull cells are written to the property as null.
                                p.SetValue(t, null, null);//给t赋值
                            }

                            // Stops at the first property matching this column and moves on to the
                            // next column.
                            break;
                        }
                    }
                }

                list.Add(t);
            }


            return list;
        }
    }
}
