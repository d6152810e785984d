/*
 * Wraps ADO.NET calls against one SQL Server connection string read from configuration. It offers
 * non-query, reader, table and scalar execution, each with a shortcut overload that forwards using
 * CommandType.Text. Every method opens its own connection, and all but the reader close it before
 * returning. A null or empty command text short-circuits: ExecuteNonQuery and the transactional
 * ExecuteScalar return 0, and the others return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace MySchool.DAL
{
    /// <summary>
    /// Constr is read from configuration when the class is first used. If the constr entry is
    /// missing, that first use fails with a type-initialization error.
    /// </summary>
    public static class SQLHelper
    {
       //将连接字符串放到 配置文件中
       public static string Constr = ConfigurationManager.ConnectionStrings["constr"].ConnectionString;

        public static int id;


        public static int ExecuteNonQuery(string cmdTxt,params SqlParameter[] parames)
        {
            return ExecuteNonQuery(cmdTxt, CommandType.Text, parames);
        }

        public static int ExecuteNonQuery(string cmdTxt, CommandType cmdtype,params SqlParameter[] parames)//执行更新 语句
        {
            if (String.IsNullOrEmpty(cmdTxt))
                return 0;

            //连接--命令--执行--关闭--释放
            using (SqlConnection conn = new SqlConnection(Constr))//连接
            {
                using (SqlCommand cmd = new SqlCommand(cmdTxt, conn))//命令包含两个参数：sql语句，连接
                { 
                    //带参数的SQL语句
                    if (parames!=null)
                    {
                        // CommandType is applied only inside this branch. A params call with no
                        // arguments still passes an empty, non-null array, so the branch normally
                        // runs.
                        cmd.CommandType = cmdtype;  
                        cmd.Parameters.AddRange(parames);  
                    }                    
                   
                    conn.Open();

                    // Returns the number of rows affected. The using blocks close and dispose the
                    // connection afterward, even when execution throws.
                    return cmd.ExecuteNonQuery();    //执行
               
                }
            }
        }
        public static SqlDataReader ExecuteDataReader(string cmdTxt, params SqlParameter[] parames)
        {
            return ExecuteDataReader(cmdTxt, CommandType.Text, parames);
        }
        public static SqlDataReader ExecuteDataReader(string cmdTxt, CommandType cmdtype, params SqlParameter[] parames)
        {
            if (String.IsNullOrEmpty(cmdTxt))
                return null;

            // The connection is kept out of a using block because the returned reader must keep it
            // open. CommandBehavior.CloseConnection closes it when the caller closes or disposes
            // the reader.
            SqlConnection conn = new SqlConnection(Constr);

            using (SqlCommand cmd = new SqlCommand(cmdTxt, conn))
            {
                cmd.CommandType = cmdtype;   

                if (parames!=null)
                {
                    cmd.Parameters.AddRange(parames);           //带参数的查询
                }

                conn.Open();

                try
                {
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    // If ExecuteReader throws, no reader owns the connection, so it is disposed
                    // here before the same exception is rethrown.
                    conn.Dispose();    //读取失败时释放连接
                    throw;
                }
            }
        }
        public static DataTable ExecuteDataTable(string sql, params SqlParameter[] parames)
        {
            return ExecuteDataTable(sql, CommandType.Text, parames);

        }

        public static DataTable ExecuteDataTable(string sql,CommandType cmdType, params SqlParameter[] parames)//返回一个表
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }

            DataTable dt = new DataTable();

            //数据适配器，数据集
            using (SqlDataAdapter ada = new SqlDataAdapter(sql, Constr))
            {
                ada.SelectCommand.CommandType = cmdType;

                //带参数的SQL语句
                if (parames!=null)
                {
                    ada.SelectCommand.Parameters.AddRange(parames);
                }

                // SqlDataAdapter opens and closes the connection itself during Fill. A query with
                // no rows still yields an empty table carrying the column schema.
                ada.Fill(dt);

            }

            return dt;
        }

        public static object ExecuteScalar(string cmdTxt,params SqlParameter[] parames)
        {
           return ExecuteScalar(cmdTxt, CommandType.Text, parames);
        }

        public static object ExecuteScalar(string cmdTxt,CommandType cmdtype, params SqlParameter[] parames)//执行查询，并返回查询所返回的结果集中第一行的第一列。忽略其他行或列。
        {
            if (string.IsNullOrEmpty(cmdTxt)) 
                return null;

            //连接--命令--执行--关闭
            using (SqlConnection conn = new SqlConnection(Constr))
            {
                using (SqlCommand cmd = new SqlCommand(cmdTxt,conn))
                {
                    cmd.CommandType = cmdtype;
                    //带参数的SQL语句
                    if (parames!=null)
                    {
                        cmd.Parameters.AddRange(parames);
                    }
                    
                    conn.Open();

                    // Returns the first column of the first row, or null when the query returns no
                    // rows.
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Runs the scalar inside a transaction begun on this method's own connection and committed
        /// right after execution.
        /// </summary>
        public static object ExecuteScalar(string cmdTxt,CommandType cmdtype, SqlTransaction sqltran, params SqlParameter[] parames)
        {
            if (string.IsNullOrEmpty(cmdTxt))
                return 0;

            using (SqlConnection conn = new SqlConnection(Constr))
            {
                int rowsAffected = 0;
                using (SqlCommand cmd = new SqlCommand(cmdTxt,conn))
                {
                    //带参数的SQL语句
                    cmd.CommandType = cmdtype;
                    if (parames != null)
                    {                        
                        cmd.Parameters.AddRange(parames);
                    }
                    
                    conn.Open();

                    sqltran = conn.BeginTransaction();
                    try
                    {
                        cmd.Transaction = sqltran;
                        // The scalar result is converted to int, so a null result becomes 0.
                        rowsAffected = Convert.ToInt32(cmd.ExecuteScalar());
                        sqltran.Commit();
                    }
                    catch (SqlException)
                    {
                        // A SqlException is rolled back and swallowed, so the method returns 0.
                        // Any other exception propagates, and the using blocks still dispose the
                        // connection.
                        sqltran.Rollback();
                    }



                    return rowsAffected;
                }
            }
        }
    }
}
