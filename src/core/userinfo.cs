/*
 * Holds a user account record and provides static methods that read and write a Users table by
 * building SQL text. Add first looks up the username and returns -1 if a row comes back; otherwise
 * it inserts the profile with the password replaced by its HashPass digest. Update rewrites the
 * profile columns and changes Question and Answer only when a question is supplied. Every string
 * value placed inside a quoted literal first goes through SqlText.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace core
{
	// UserInfo 用户的实体类
	public class userinfo
    {
        public static int Add(userinfo entity)
        {
            // Returning -1 lets callers tell a taken username apart from the insert's own result,
            // which is whatever ExecuteNonQuery returns.
            string SQL = "SELECT UserName FROM Users WHERE UserName='" + SqlText(entity.UserName) + "'";
            if (myDb.ExecuteDataRow(SQL) != null) return -1;
            // Sex is a byte and is written as its number inside quotes. UserId, LoginNum, State
            // and Addtime are not part of this insert.
            SQL = "INSERT INTO Users(UserName ,UserPass ,Question ,Answer ,Name ,Sex ,Tel1 ,Tel2 ,Email) VALUES ('" + SqlText(entity.UserName) + "','" + HashPass(entity.UserName, entity.UserPass) + "','" + SqlText(entity.Question) + "','" + SqlText(entity.Answer) + "','" + SqlText(entity.Name) + "','" + entity.Sex + "','" + SqlText(entity.Tel1) + "','" + SqlText(entity.Tel2) + "','" + SqlText(entity.Email) + "')";
            return myDb.ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// 判断用户名是否存在
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <returns>true用户名已存在；false用户名可用</returns>
        public static bool IsUserExist(string strUserName)
        {
            string SQL = "SELECT name FROM Users WHERE UserName='" + SqlText(strUserName) + "'";
            // A non-null row means a user with exactly this name exists.
            if (myDb.ExecuteDataRow(SQL) != null) return true;
            return false;
        }

        public static System.Data.DataRow GetUserInfoByID(string UserId)
        {
            int id;
            // The TryParse result is ignored, so input that is not a number or is out of range
            // leaves id at 0 and the query runs with User_ID=0; for example "abc" gives 0.
            int.TryParse(UserId, out id);
            // UserPass is left out of the selected columns.
            string SQL = "SELECT UserName,Question ,Answer ,Name ,Sex ,Tel1 ,Tel2 ,Email FROM Users WHERE User_ID=" + id + "";
            return myDb.ExecuteDataRow(SQL);
        }

        public static int Update(userinfo entity)
        {
            string SQL;
            // A null or empty Question leaves the stored question and answer unchanged. Neither
            // branch changes UserName or UserPass.
            if (entity.Question == null || entity.Question == "")
                SQL = "UPDATE Users SET Name = '" + SqlText(entity.Name) + "',Sex = " + entity.Sex + " ,Tel1 = '" + SqlText(entity.Tel1) + "',Tel2 = '" + SqlText(entity.Tel2) + "' ,Email = '" + SqlText(entity.Email) + "' WHERE User_ID = " + entity.UserId + "";
            else
                SQL = "UPDATE Users SET Question = '" + SqlText(entity.Question) + "' ,Answer = '" + SqlText(entity.Answer) + "',Name = '" + SqlText(entity.Name) + "',Sex = " + entity.Sex + " ,Tel1 = '" + SqlText(entity.Tel1) + "',Tel2 = '" + SqlText(entity.Tel2) + "' ,Email = '" + SqlText(entity.Email) + "' WHERE User_ID = " + entity.UserId + "";
            return myDb.ExecuteNonQuery(SQL);
        }

        //密码不存明文:以用户名为盐做PBKDF2散列,登录时同样算出再比较
        public static string HashPass(string userName, string pass)
        {
            // The salt is "UserPass:" plus the username, so the digest depends on both values and
            // the same password gives different digests for different users. A null password is
            // hashed as empty. 10000 iterations produce 20 bytes, which is 28 Base64 characters.
            using (Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(pass ?? "", Encoding.UTF8.GetBytes("UserPass:" + userName), 10000))
                return Convert.ToBase64String(hash.GetBytes(20));
        }

        private static string SqlText(string value)
        {
            if (value == null) return null;
            // Doubling quotes keeps the value inside its SQL literal; for example O'Brien becomes
            // O''Brien. Null stays null, and concatenating null yields empty text between the
            // quotes.
            return value.Replace("'", "''");
        }

        public userinfo()
        {
            // A new instance starts with State 1 and the current local time.
            this.m_State = 1;
            this.m_Addtime = DateTime.Now;
        }

        public userinfo(int iD, string userName, string userpass, string question, string answer, string name, byte sex, string tel1, string tel2, string email, int loginNum, byte state, DateTime addtime)
        {
            // The same defaults are set first and then overwritten by the state and addtime
            // arguments.
            this.m_State = 1;
            this.m_Addtime = DateTime.Now;
            this.UserId = iD;
            this.UserName = userName;
            this.UserPass = userpass;
            this.Question = question;
            this.Answer = answer;
            this.Name = name;
            this.Sex = sex;
            this.Tel1 = tel1;
            this.Tel2 = tel2;
            this.Email = email;
            this.LoginNum = loginNum;
            this.State = state;
            this.Addtime = addtime;
        }
        #region 字段私有变量定义
        private int m_ID;
        private string m_UserName;
        /// <summary>
        /// Holds whatever the caller assigns; Add passes it to HashPass before storing it.
        /// </summary>
        private string m_Password;
        private string m_Question;
        private string m_Answer;
        private string m_Name;
        private System.Byte m_Sex;
        private string m_Tel1;
        private string m_Tel2;
        private string m_Email;
        private int m_LoginNum;
        private System.Byte m_State;
        private DateTime m_Addtime;
        #endregion


        #region 属性

        public int UserId
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        public string UserPass
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
        public string Question
        {
            get { return m_Question; }
            set { m_Question = value; }
        }
        public string Answer
        {
            get { return m_Answer; }
            set { m_Answer = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public System.Byte Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }
        public string Tel1
        {
            get { return m_Tel1; }
            set { m_Tel1 = value; }
        }
        public string Tel2
        {
            get { return m_Tel2; }
            set { m_Tel2 = value; }
        }

        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }

        public int LoginNum
        {
            get { return m_LoginNum; }
            set { m_LoginNum = value; }
        }
        public System.Byte State
        {
            get { return m_State; }
            set { m_State = value; }
        }
        public DateTime Addtime
        {
            get { return m_Addtime; }
            set { m_Addtime = value; }
        }
        #endregion
    }
}
