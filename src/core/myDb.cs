/*
 * Runs SQL against one OLE DB database file, whose path is resolved through the current
 * HttpContext, using a connection and command that belong to the calling thread. Most methods
 * follow the same order: openConnection, set the shared command's text, execute, then
 * closeConnection in finally. Every error is rethrown as a plain Exception that carries only the
 * message. The DataReader methods don't close on success: they leave the connection open for the
 * returned reader and rely on CommandBehavior.CloseConnection to shut it when the reader is
 * closed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;


namespace core
{
	public class myDb
	{
        //每个线程各用自己的连接和命令,并发的请求互不干扰
        [ThreadStatic] private static OleDbConnection threadConn;
        [ThreadStatic] private static OleDbCommand threadComm;
        /// <summary>
        /// [ThreadStatic] fields start out null on each thread, so these properties create the
        /// objects on first use rather than through a field initializer, which would run only once.
        /// </summary>
        protected static OleDbConnection conn { get { return threadConn ?? (threadConn = new OleDbConnection()); } }
        protected static OleDbCommand comm { get { return threadComm ?? (threadComm = new OleDbCommand()); } }

        public myDb()
		{
		}

		//连接数据库
        private static void openConnection()
		{
			// Only a closed connection is set up and opened; an open one is reused as it is, which
			// is why ExecuteSqlWithTransaction can call this twice.
			if( conn.State == ConnectionState.Closed ) 
			{
                conn.ConnectionString = "provider=Microsoft.jet.OLEDB.4.0;data Source=" + HttpContext.Current.Server.MapPath("~/dblf/dblfkmzf2007.asp;");
				comm.Connection = conn;
				try
				{
					conn.Open();
				}
				catch( Exception ex )
				{
					// Only the message is kept; the original exception type and stack trace are
					// lost.
					throw new Exception( ex.Message );
				}
			}
		}

		//关闭数据库
		private static void closeConnection()
		{
			if( conn.State == ConnectionState.Open )
				conn.Close();
			// Both objects are disposed after each call, but the thread fields still hold them, so
			// the next call on this thread reuses the same instances.
			conn.Dispose();
			comm.Dispose();
		}
		
		/// <summary>	
		///执行没有结果集的SQL语句，不使用事务，出错则无记录
		/// </summary>
		public static void ExecuteSql(string sqlstr)
		{
			try
			{
                openConnection();
				comm.CommandType = CommandType.Text;
				comm.CommandText = sqlstr;
				comm.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
				closeConnection();
			}
		}

        /// <summary>	
        ///执行没有结果集的SQL语句，不使用事务，出错则无记录
        /// </summary>
        public static int ExecuteNonQuery(string cmdText)
        {
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = cmdText;
                return comm.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
        }

        /// <summary>	
        ///执行带参数的SQL语句,values按位置依次代入语句中的?,不使用事务
        /// </summary>
        public static int ExecuteNonQuery(string cmdText, params object[] values)
        {
            try
            {
                openConnection();
                // A separate command carries the parameters, so the shared comm never builds up
                // leftover parameters; each value fills the next ? in order, and null becomes
                // DBNull.Value.
                using (OleDbCommand command = new OleDbCommand(cmdText, conn))
                {
                    foreach (object value in values)
                        command.Parameters.AddWithValue("?", value ?? DBNull.Value);
                    return command.ExecuteNonQuery();
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
        }

		/// <summary>
		/// 返回第一行的第一列,忽略其它行和列
		/// </summary>
		public static object ExecuteScalar(string sqlstr)
		{
			// This placeholder is replaced by the query result; a query that returns no rows gives
			// null from ExecuteScalar.
			object returnvalue = new object();
			try
			{
                openConnection();
				comm.CommandType = CommandType.Text;
				comm.CommandText = sqlstr;
				returnvalue = comm.ExecuteScalar();
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
			return returnvalue;
		}

		/// <summary>	
		///执行特殊要求的SQL语句(具体情况不同，可视情况而定），
		///使用事务，有错则回滚、关闭连接并抛出异常
		/// </summary>
		public static void ExecuteSqlWithTransaction(string sqlstr)
		{
			// Closing first makes the following open start from a closed connection whatever state
			// it was in; the openConnection inside try then finds it open and does nothing.
			closeConnection();
			openConnection();
			OleDbTransaction objTransaction=conn.BeginTransaction();
			comm.Transaction =objTransaction;
			try
			{
                openConnection();
				comm.CommandType = CommandType.Text;
				comm.CommandText = sqlstr;
				comm.ExecuteNonQuery();
				objTransaction.Commit();
			}
			catch(Exception ex)
			{
				objTransaction.Rollback();
				throw new Exception(ex.Message);
			}
			finally
			{
				closeConnection();
			}
		}

		/// <summary>
		/// 返回only forward cursor
		/// </summary>
		public static OleDbDataReader DataReader(string sqlstr)
		{		
			OleDbDataReader dr=null;
			try
			{
			    openConnection();
			    comm.CommandText=sqlstr;
			    comm.CommandType=CommandType.Text;
			    // The connection stays open after this returns, and the caller must close the
			    // reader, which also closes the connection.
			    dr=comm.ExecuteReader( CommandBehavior.CloseConnection );

			}
			catch(Exception ex)
			{
				try 
				{                 
				    if (dr != null)
				        dr.Close();
				}
				catch{}
				closeConnection();
				throw new Exception(ex.Message);
			}
			return dr;
		}


		/// <param name="dr">注意：调用时需将dr初始化为null</param>
		/// <returns>dr</returns>
		public static void DataReader(string sqlstr,ref OleDbDataReader dr)
		{		
			try
			{
                openConnection();
				comm.CommandText=sqlstr;
				comm.CommandType=CommandType.Text;
				// The reader goes back to the caller through ref; on failure any open reader is
				// closed and the connection shut before the rethrow.
				dr=comm.ExecuteReader(System.Data.CommandBehavior.CloseConnection );
			}
			catch(Exception ex)
			{
				try 
				{
					if(dr!=null)
						if(!dr.IsClosed)
							dr.Close();
				}
				catch{}
				finally
				{
					closeConnection();
				}
				throw new Exception(ex.Message);
			}
		}


		/// <summary>
		/// 返回DataSet
		/// </summary>
		public static DataSet DataSet(string sqlstr)
		{
			DataSet ds=new DataSet();
			OleDbDataAdapter da=new OleDbDataAdapter();
			try
			{
                openConnection();
				comm.CommandType=CommandType.Text;
				comm.CommandText=sqlstr;
				da.SelectCommand=comm;
				// Fill runs on the connection that is already open, and closeConnection closes it
				// afterwards.
				da.Fill(ds);
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
			return ds;
		}

		/// <param name="ds">注意：调用前需先初始化DataSet，如DataSet ds=new DataSet()</param>
		/// <returns>ds</returns>
		public static void DataSet(string sqlstr,ref DataSet ds)
		{
			OleDbDataAdapter da=new OleDbDataAdapter();
			try
			{
                openConnection();
				comm.CommandType=CommandType.Text;
				comm.CommandText=sqlstr;
				da.SelectCommand=comm;
				da.Fill(ds);
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
		}

		/// <summary>
		/// 返回DataTable
		/// </summary>
		public static DataTable DataTable(string sqlstr)
		{
			OleDbDataAdapter da=new OleDbDataAdapter();
			DataTable dt=new DataTable();
			try
			{
                openConnection();
				comm.CommandType=CommandType.Text;
				comm.CommandText=sqlstr;
				da.SelectCommand=comm;
				da.Fill(dt);
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
			return dt;
		}

		/// <param name="dt">注意：调用前需先初始化dt,如System.Data.DataTable dt=new System.Data.DataTable()</param>
		/// <returns>dt</returns>
		public static void DataTable(string sqlstr,ref DataTable dt)
		{
			OleDbDataAdapter da=new OleDbDataAdapter();
			try
			{
                openConnection();
				comm.CommandType=CommandType.Text;
				comm.CommandText=sqlstr;
				da.SelectCommand=comm;
				da.Fill(dt);
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
		}

		/// <summary>
		/// 返回DataView
		/// </summary>
		public static DataView DataView(string sqlstr)
		{
			OleDbDataAdapter da=new OleDbDataAdapter();
			DataView dv=new DataView();
			DataSet ds=new DataSet();
			try
			{
                openConnection();
				comm.CommandType=CommandType.Text;
				comm.CommandText=sqlstr;
				da.SelectCommand=comm;
				da.Fill(ds);
				// If the query yields no result table, Tables[0] throws, and the caller receives
				// that as the rethrown Exception.
				dv=ds.Tables[0].DefaultView;
			}
			catch(Exception ex)
			{
				throw new Exception( ex.Message );
			}
			finally
			{
				closeConnection();
			}
			return dv;
		}

        public static DataRow ExecuteDataRow(string sqlstr)
        {
            DataSet dsTemp = DataSet(sqlstr);
            // Returns null when there is no table or no row; otherwise only the first row of the
            // first table.
            if (dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                return dsTemp.Tables[0].Rows[0];
            else
                return null;
        }
	}
}
