/*
 * Runs SQL text against one Access database through OLE DB as a non-query, a scalar, a reader, a
 * DataSet or a DataTable. Each thread lazily gets its own connection and command through the conn
 * and comm properties. Every call opens the connection if it is closed, sets the command text and
 * runs it. Every call except dataReader then closes and disposes both objects in finally. Failures
 * are rethrown as a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.OleDb;
namespace core
{
    /// <summary>
    /// ADODbManager 提供常用的SQL操作
    /// </summary>
    public class xdb
    {
        //每个线程各用自己的连接和命令,并发的请求互不干扰
        [ThreadStatic] private static OleDbConnection threadConn;
        [ThreadStatic] private static OleDbCommand threadComm;
        /// <summary>
        /// ?? creates the object only on this thread's first access. A [ThreadStatic] field starts
        /// as null on each thread, so creation has to happen here rather than in a field
        /// initializer, which would run on one thread only.
        /// </summary>
        protected static OleDbConnection conn { get { return threadConn ?? (threadConn = new OleDbConnection()); } }
        protected static OleDbCommand comm { get { return threadComm ?? (threadComm = new OleDbCommand()); } }

        //打开连接
        private static void openConnection()
        {
            // Only a Closed connection is configured and opened; any other state is left as it is.
            if(conn.State == System.Data.ConnectionState.Closed)
            {
                conn.ConnectionString = "provider=Microsoft.jet.OLEDB.4.0;data Source=D:\\telbevex\\dbhm\\zj_050502.mdb;";
             comm.Connection = conn;
                try
                {
                    conn.Open();
                }
                catch(Exception e1)
                {
                    // Callers get a plain Exception with only the message text, so they cannot
                    // catch OleDbException by type.
                    throw new Exception(e1.Message);
                }
            }
        }
        private static void closeConnection()
        {
            if(conn.State == System.Data.ConnectionState.Open)
                conn.Close();
            // Both objects are disposed after each call, yet the fields still point at them and
            // the next call on this thread reuses them. openConnection assigns the connection
            // string again whenever it finds the connection closed.
            conn.Dispose();
            comm.Dispose();
        }
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="OleDbstr">SQL语句</param>
        public static void ExecuteOleDb(string OleDbstr)
        {
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = OleDbstr;
                comm.ExecuteNonQuery();
            }
            catch(Exception e1)
            {
                throw new Exception(e1.Message);
            }
            finally
            {
                closeConnection();
            }
        }
        /// <summary>
        /// 执行SQL语句,并返回查询到的第一行第一列数据
        /// </summary>
        /// <param name="OleDbstr"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string OleDbstr)
        {
            object obj=new object();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = OleDbstr;
                // ExecuteScalar gives null when the query returns no rows and DBNull.Value when
                // the first column is null, so callers must handle both.
                obj = comm.ExecuteScalar();
            }
            catch(Exception e1)
            {
                throw new Exception(e1.Message);
            }
            finally
            {
                closeConnection();
            }
            return obj;
        }
        /// <summary>
        /// 执行SQL并返回DataReader
        /// </summary>
        /// <param name="OleDbstr">SQL语句</param>
        /// <returns>DataReader</returns>
        public static OleDbDataReader dataReader(string OleDbstr)
        {
            OleDbDataReader myReader=null;
            try
            {
                openConnection();
                comm.CommandText = OleDbstr;
		        comm.CommandType = CommandType.Text;
                // CommandBehavior.CloseConnection ties the connection to the reader. There is no
                // finally here, so the connection stays open after return until the caller closes
                // the reader.
                myReader= comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch(Exception e1)
            {
                try
                {
                    if (myReader != null)
                        myReader.Close();
                }
                catch
                {
                }
                closeConnection();
                throw new Exception(e1.Message);
            }
            return myReader;
        }
        /// <summary>
        /// 执行SQL并返回DataSet
        /// </summary>
        /// <param name="OleDbstr">SQL语句</param>
        /// <returns>DataSet</returns>
        public static DataSet dataSet(string OleDbstr)
        {
            DataSet ds = new DataSet();
            OleDbDataAdapter da = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType=CommandType.Text;
                comm.CommandText = OleDbstr;
                da.SelectCommand = comm;
                // Fill leaves the connection in the state it found it, open here, so the finally
                // block is what closes it; one table is added per result set.
                da.Fill(ds);
            }
            catch(Exception e1)
            {
                throw new Exception(e1.Message);
            }
            finally
            {
                closeConnection();
            }
            return ds;
        }
        /// <summary>
        /// 执行SQL并返回DataTable
        /// </summary>
        /// <param name="OleDbstr">SQL语句</param>
        /// <returns>DataTable</returns>
        public static DataTable dataTable(string OleDbstr)
        {
            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            try
            {
                openConnection();
                comm.CommandType=CommandType.Text;
                comm.CommandText = OleDbstr;
                da.SelectCommand = comm;
                da.Fill(dt);
            }
            catch(Exception e1)
            {
                throw new Exception(e1.Message);
            }
            finally
            {
                closeConnection();
            }
            return dt;
        }
        /// <summary>
        /// 执行SQL给指定DataTable赋值
        /// </summary>
        /// <param name="OleDbstr">SQL语句</param>
        /// <param name="dt">指定DataTable</param>
        public static void dataTable(string OleDbstr,ref DataTable dt)
        {
            OleDbDataAdapter da = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType=CommandType.Text;
                comm.CommandText = OleDbstr;
                da.SelectCommand = comm;
                // Rows are added to the caller's table: existing rows stay, and if the table has a
                // primary key, rows with matching keys are updated instead of appended.
                da.Fill(dt);
            }
            catch(Exception e1)
            {
                throw new Exception(e1.Message);
            }
            finally
            {
                closeConnection();
            }
        }


    }
}
