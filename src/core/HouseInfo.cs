/*
 * Holds one housing listing as plain get/set properties over private fields. Hezu, rentSell and
 * need read these properties into positional SQL parameters. Neither constructor checks any value.
 * The full constructor first applies the same defaults as the empty one and then overwrites each
 * of them from its arguments. The properties have no logic, so whatever a caller sets is exactly
 * what gets bound to the database.
 */
using System;

namespace core
{
  public class HouseInfo
    {
        /// <summary>
        /// A new listing starts with Type 1, UserID 10, IsAgency 1, Expire 7 and AddTime set to the
        /// current local time. Every other number is 0 and every string is null, and
        /// myDb.ExecuteNonQuery sends a null string to the database as DBNull.
        /// </summary>
        public HouseInfo()
        {
            this.m_Type = 1;
            this.m_UserID = 10;
            this.m_IsAgency = 1;
            this.m_Expire = 7;
            this.m_AddTime = DateTime.Now;
        }

        public HouseInfo(int iD, byte type, int userID, int areaID, int htID, byte isAgency, string addr, int square, int price, string direction, byte floor1, byte floor2, string fYHX, string zXQK, string jCSS, string pTSS, string jTQK, string other, string linkMan, string tel1, string tel2, string email, byte expire, DateTime addTime, string IpAddr)
        {
            // All five of these defaults are overwritten by the arguments below, so none of them
            // survives this constructor.
            this.m_Type = 1;
            this.m_UserID = 10;
            this.m_IsAgency = 1;
            this.m_Expire = 7;
            this.m_AddTime = DateTime.Now;
            this.ID = iD;
            this.Type = type;
            this.UserID = userID;
            this.AreaID = areaID;
            this.HtID = htID;
            this.IsAgency = isAgency;
            this.Addr = addr;
            this.Square = square;
            this.Price = price;
            this.Direction = direction;
            // Floor1 and Floor2 come in as byte but are kept in int fields, so this constructor
            // can only give floors from 0 to 255, while the setters accept any int.
            this.Floor1 = floor1;
            this.Floor2 = floor2;
            this.FYHX = fYHX;
            this.ZXQK = zXQK;
            this.JCSS = jCSS;
            this.PTSS = pTSS;
            this.JTQK = jTQK;
            this.Other = other;
            this.LinkMan = linkMan;
            this.Tel1 = tel1;
            this.Tel2 = tel2;
            this.Email = email;
            this.Expire = expire;
            this.AddTime = addTime;
            this.IpAddr = IpAddr;
        }

        #region 字段
        /// <summary>
        /// Hezu.Update and need.Update use this only as the WHERE key; no Add writes it.
        /// </summary>
        private int m_ID;
        /// <summary>
        /// need.GetInfoType gives 1 and 2 their own labels and shows any other value as other.
        /// </summary>
        private byte m_Type;
        /// <summary>
        /// Every Add writes this. Hezu.Update also uses it in its WHERE clause, while need.Update
        /// ignores it.
        /// </summary>
        private int m_UserID;
        /// <summary>
        /// AreaID and HtID are stored as given; nothing here checks that they refer to existing
        /// rows.
        /// </summary>
        private int m_AreaID;
        private int m_HtID;
        private byte m_IsAgency;
        private string m_Addr;
        private int m_Square;
        /// <summary>
        /// Square and Price are whole numbers; mylay later writes a stored Price straight into its
        /// HTML.
        /// </summary>
        private int m_Price;
        /// <summary>
        /// Direction, the two floors, JCSS, PTSS and JTQK are stored by Hezu and rentSell; need's
        /// SQL leaves them out.
        /// </summary>
        private string m_Direction;
        private int m_Floor1;
        private int m_Floor2;
        private string m_FYHX;
        private string m_ZXQK;
        private string m_JCSS;
        private string m_PTSS;
        private string m_JTQK;
        /// <summary>
        /// need.Update writes this column as [Other], in brackets.
        /// </summary>
        private string m_Other;
        /// <summary>
        /// LinkMan, Tel1, Tel2 and Email are written by every Add and every Update in Hezu,
        /// rentSell and need.
        /// </summary>
        private string m_LinkMan;
        private string m_Tel1;
        private string m_Tel2;
        private string m_Email;
        /// <summary>
        /// Expire is a byte, so it runs from 0 to 255; it is inserted and updated as it stands.
        /// </summary>
        private byte m_Expire;
        /// <summary>
        /// No SQL here writes AddTime; it only holds the value set by a constructor or a caller.
        /// </summary>
        private DateTime m_AddTime;
        /// <summary>
        /// Every Add inserts this, but no Update includes it, so the value from the first insert
        /// stays in the row.
        /// </summary>
        private string m_IpAddr;
        #endregion

        #region 属性
        /// <summary>
        /// ID数据库编号
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        /// <summary>
        /// Type
        /// </summary>
        public byte Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        /// <summary>
        /// User_ID
        /// </summary>
        public int UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }
        /// <summary>
        /// Area_ID
        /// </summary>
        public int AreaID
        {
            get
            {
                return m_AreaID;
            }
            set
            {
                m_AreaID = value;
            }
        }
        /// <summary>
        /// Ht_ID
        /// </summary>
        public int HtID
        {
            get
            {
                return m_HtID;
            }
            set
            {
                m_HtID = value;
            }
        }
        /// <summary>
        /// IsAgency
        /// </summary>
        public byte IsAgency
        {
            get
            {
                return m_IsAgency;
            }
            set
            {
                m_IsAgency = value;
            }
        }
        /// <summary>
        /// Addr
        /// </summary>
        public string Addr
        {
            get
            {
                return m_Addr;
            }
            set
            {
                m_Addr = value;
            }
        }
        /// <summary>
        /// Square
        /// </summary>
        public int Square
        {
            get
            {
                return m_Square;
            }
            set
            {
                m_Square = value;
            }
        }
        /// <summary>
        /// Price
        /// </summary>
        public int Price
        {
            get
            {
                return m_Price;
            }
            set
            {
                m_Price = value;
            }
        }
        /// <summary>
        /// Direction
        /// </summary>
        public string Direction
        {
            get
            {
                return m_Direction;
            }
            set
            {
                m_Direction = value;
            }
        }
        /// <summary>
        /// floor1
        /// </summary>
        public int Floor1
        {
            get
            {
                return m_Floor1;
            }
            set
            {
                m_Floor1 = value;
            }
        }
        /// <summary>
        /// floor2
        /// </summary>
        public int Floor2
        {
            get
            {
                return m_Floor2;
            }
            set
            {
                m_Floor2 = value;
            }
        }
        /// <summary>
        /// FYHX
        /// </summary>
        public string FYHX
        {
            get
            {
                return m_FYHX;
            }
            set
            {
                m_FYHX = value;
            }
        }
        /// <summary>
        /// ZXQK
        /// </summary>
        public string ZXQK
        {
            get
            {
                return m_ZXQK;
            }
            set
            {
                m_ZXQK = value;
            }
        }
        /// <summary>
        /// JCSS
        /// </summary>
        public string JCSS
        {
            get
            {
                return m_JCSS;
            }
            set
            {
                m_JCSS = value;
            }
        }
        /// <summary>
        /// PTSS
        /// </summary>
        public string PTSS
        {
            get
            {
                return m_PTSS;
            }
            set
            {
                m_PTSS = value;
            }
        }
        /// <summary>
        /// JTQK
        /// </summary>
        public string JTQK
        {
            get
            {
                return m_JTQK;
            }
            set
            {
                m_JTQK = value;
            }
        }
        /// <summary>
        /// Other
        /// </summary>
        public string Other
        {
            get
            {
                return m_Other;
            }
            set
            {
                m_Other = value;
            }
        }
        /// <summary>
        /// LinkMan
        /// </summary>
        public string LinkMan
        {
            get
            {
                return m_LinkMan;
            }
            set
            {
                m_LinkMan = value;
            }
        }
        /// <summary>
        /// Tel1
        /// </summary>
        public string Tel1
        {
            get
            {
                return m_Tel1;
            }
            set
            {
                m_Tel1 = value;
            }
        }
        /// <summary>
        /// Tel2
        /// </summary>
        public string Tel2
        {
            get
            {
                return m_Tel2;
            }
            set
            {
                m_Tel2 = value;
            }
        }
        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get
            {
                return m_Email;
            }
            set
            {
                m_Email = value;
            }
        }
        /// <summary>
        /// Expire
        /// </summary>
        public byte Expire
        {
            get
            {
                return m_Expire;
            }
            set
            {
                m_Expire = value;
            }
        }
        /// <summary>
        /// AddTime
        /// </summary>
        public DateTime AddTime
        {
            get
            {
                return m_AddTime;
            }
            set
            {
                m_AddTime = value;
            }
        }
        /// <summary>
        /// IpAddr
        /// </summary>
        public string IpAddr
        {
            get
            {
                return m_IpAddr;
            }
            set
            {
                m_IpAddr = value;
            }
        }
        #endregion

    }
}
