/*
 * Checks admin and user credentials with parameterised queries on a connection of its own, and for
 * users also records the login through myDb.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;

namespace core
{
	/// <summary>
	/// manage 的摘要说明
	/// </summary>
	public class manage
	{
		public manage()
		{
		}

        public static DataRow adminLogin(string UserName, string Password)
		{
			string sql;

            sql = @"SELECT Admin_ID,Admin_Name,Admin_Level,Admin_RightValue FROM News_Admin WHERE (Admin_UserName=?) AND (Admin_Password = ?)";

            // Returns the first matching admin row, or null when the name and password match none.
            DataTable dt = QueryByNameAndPass(sql, UserName, Password);
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
		}

        private static DataTable QueryByNameAndPass(string sql, string name, string pass)
        {
            // Each call opens a fresh connection instead of myDb's thread-bound one; the using
            // blocks close it even if Fill throws.
            string connStr = "provider=Microsoft.jet.OLEDB.4.0;data Source=" + HttpContext.Current.Server.MapPath("~/dblf/dblfkmzf2007.asp;");
            using (OleDbConnection conn = new OleDbConnection(connStr))
            using (OleDbCommand comm = new OleDbCommand(sql, conn))
            {
                // The name fills the first ? and the password fills the second, so every SQL
                // passed in must list the user name before the password; null becomes an empty
                // string.
                comm.Parameters.AddWithValue("?", name == null ? string.Empty : name);
                comm.Parameters.AddWithValue("?", pass == null ? string.Empty : pass);
                DataTable dt = new DataTable();
                using (OleDbDataAdapter da = new OleDbDataAdapter(comm))
                {
                    da.Fill(dt);
                }
                return dt;
            }
        }

        //用户登录
        public static DataRow userLogin(string UserName, string UserPass)
        {
            string strSql = "SELECT User_ID,UserName ,UserPass ,Name ,Sex ,Tel1 ,Tel2 ,Email,LoginNum FROM [Users] WHERE UserName = ? AND UserPass = ? AND State = 1";
            // The UserPass column is compared with userinfo.HashPass(UserName, UserPass), and only
            // rows with State = 1 can log in.
            DataTable dt = QueryByNameAndPass(strSql, UserName, userinfo.HashPass(UserName, UserPass));
            if( dt.Rows.Count == 0 )
                return null;
            DataRow dr = dt.Rows[0];
            string userId = dr["User_ID"].ToString();
            // After a match, LoginNum rises by one and Updatetime is set through myDb. The row
            // returned was read before that update, so it still holds the old LoginNum.
            strSql = "UPDATE Users SET LoginNum=LoginNum+1,Updatetime=now() WHERE User_ID=" + userId;
            myDb.ExecuteNonQuery(strSql);
            return dr;
        }

        //声明验证
		public static string Login(string UserName, string Password)
		{
			string sql;
			sql = @"SELECT User_ID FROM Users WHERE (UserName =?) AND (UserPass = ?)";

            try
            {
                // Returns the User_ID as a string on success and a fixed message on failure, so
                // callers must tell the two apart by content; State is not checked here.
                DataTable dt = QueryByNameAndPass(sql, UserName, userinfo.HashPass(UserName, Password));
                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();
                else
                    return "用户名或则密码错误！";
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
		}
	}
}
