/*
 * Builds SQL over the RentSell, Need, Hezu, HouseType and Area tables, passes it to myDb, and
 * returns listing tables, one detail row, lookup names or an update count. Small helpers format a
 * price and a listing type for display. The listing queries keep only State=1 rows and sort by ID
 * descending, so the newest comes first, and the overloads taking Top cap the row count. Numbers
 * go into the SQL as literals, while the text fields written by Update pass through SqlText first.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;
namespace core
{
    /// <summary>
    /// Sell 的摘要说明
    /// 出租出售相关操作
    /// </summary>
    public class sell
    {
        public sell()
        {
        }

        /// <summary>
        /// //获取指定类型房屋列表
        /// </summary>
        /// <param name="Type">1=出租,2=出售</param>
        /// <returns></returns>
        public static DataTable GetHouseList(byte Type, byte Top)
        {
            // Top is a byte, so the cap runs from 0 to 255: Type 1 with Top 10 gives SELECT TOP 10
            // ... WHERE State=1 AND Type = 1 ORDER BY ID DESC. This overload also selects LinkMan
            // and ZXQK, which the uncapped one leaves out.
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price,LinkMan, FYHX ,ZXQK,AddTime FROM RentSell WHERE State=1 AND Type = " + Type + " ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        public static DataTable GetHouseList(byte Type)
        {
            string sql = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX,AddTime FROM RentSell WHERE State=1 AND Type = " + Type + " ORDER BY ID DESC";

            return myDb.DataTable(sql);
        }
        public static DataTable GetmyHouseList(byte Type,string UserID, byte Top)
        {
            int userId;
            // A UserID that is null or not an integer, such as "abc", returns an empty DataTable
            // with no columns and never reaches the database; only the parsed int goes into the
            // SQL.
            if (!int.TryParse(UserID, out userId))
                return new DataTable();
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price,LinkMan, FYHX ,ZXQK,AddTime FROM RentSell WHERE State=1 AND Type = " + Type+ " AND User_ID =" + userId + " ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        /// <summary>
        /// //获取指定类型求房求租列表
        /// </summary>
        /// <param name="Type">1=求租,2=求购</param>
        /// <returns></returns>
        public static DataTable GetNeedList(byte Type, byte Top)
        {
            // Same shape as the capped house list but over Need; it selects LinkMan but not ZXQK.
            string sql = "SELECT TOP " + Top + "  ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX , LinkMan,AddTime FROM Need WHERE State=1 AND Type =  " + Type + "  ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        public static DataTable GetNeedList(byte Type)
        {
            string sql = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM Need WHERE State=1 AND Type = " + Type + " ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }

        /// <summary>
        /// //获取用户发布的房子列表
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static DataTable GetHouseListByUserID(int UserId)
        {
            // There is no Type filter, so the user's rental and sale listings come back together.
            string sql = "SELECT ID, Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime, LinkMan FROM RentSell WHERE State=1 AND User_ID = " + UserId + " ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        //获取合租列表
        public static DataTable GetHezuList(byte Top)
        {
            string sql = "SELECT TOP " + Top + " ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,ZXQK,AddTime FROM Hezu WHERE State=1 ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        public static DataTable GetHezuList()
        {
            string sql = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM Hezu WHERE State=1  ORDER BY ID DESC";
            return myDb.DataTable(sql);
        }
        //获取价格  1=出租  2=出售
        public static string GetPrice(int price, byte type)
        {
            // Zero means the price is to be negotiated, whatever the type. Otherwise type 1 gets a
            // yuan suffix and every other type a ten-thousand-yuan suffix: GetPrice(1500, 1) gives
            // "1500元" and GetPrice(80, 2) gives "80万元".
            if (price == 0)//为零表示面谈
                return "面谈";
            else if (type == 1)
                return price + "元";
            else
                return price + "万元";
        }
        //通过ht_id获取户型名称
        public static string GetHouseTypeByID(int Ht_ID)
        {
            string sqlStr = "SELECT Ht_Name FROM HouseType WHERE Ht_ID=" + Ht_ID + "";
            object obj = myDb.ExecuteScalar(sqlStr);
            if (obj != null)
                return obj.ToString();
            else
                return "";
        }
        //通过ht_id获取区域名
        public static string GetHouseType(int Ht_ID)
        {
            // This reads Area_Name from the Area table, so for the same number it returns what
            // GetAreaName returns.
            string sqlStr = "SELECT Area_Name FROM Area WHERE Area_ID=" + Ht_ID + "";
            object obj = myDb.ExecuteScalar(sqlStr);
            if (obj != null)
                return obj.ToString();
            else
                return "";
        }
        //信息类型
        public static string GetInfoType(byte type)
        {
            // Types 1 and 2 return HTML font markup, so the colour only shows when the result is
            // written into the page without encoding.
            if (type == 1)
                return "<font color='blue'>出租信息</font>";
            else if (type == 2)
                return "<font color='red'>出售信息</font>";
            else
                return "其它";
        }
        //通过区域ID获取区域名
        public static string GetAreaName(int Area_ID)
        {
            string sqlStr = "SELECT Area_Name FROM Area WHERE Area_ID=" + Area_ID + "";
            object obj = myDb.ExecuteScalar(sqlStr);//执行并返回首行首列
            if (obj != null)
                return obj.ToString();
            else
                return "";
        }
        //获取指定房子的详细信息
        public static DataRow GetHouseDetail(int ID,int UserId)
        {
            // Both the listing ID and the owner's UserId must match, so asking for another user's
            // listing finds no row.
            string sqlStr = "SELECT * FROM RentSell WHERE ID ="+ID+" AND User_ID = "+UserId+"";
            return myDb.ExecuteDataRow(sqlStr);
        }

        //对SQL文本中的单引号进行转义
        private static string SqlText(string value)
        {
            // Doubling quotes keeps the value inside its SQL literal, so it's becomes it''s. Null
            // stays null, and concatenating null in Update yields an empty literal such as
            // Addr=''.
            return value == null ? null : value.Replace("'", "''");
        }

        public static int Update(HouseInfo entity)
        {
            // The WHERE clause matches both ID and UserID, so a listing owned by another user is
            // left unchanged and the count is zero.
            string sqlStr = "UPDATE RentSell SET Type="+ entity.Type +" ,Area_ID="+ entity.AreaID +" ,Ht_ID="+ entity.HtID +" ,IsAgency="+ entity.IsAgency +" ,Addr='"+ SqlText(entity.Addr) +"' ,Square="+ entity.Square +" ,Price="+ entity.Price +" ,Direction='"+ SqlText(entity.Direction) +"' ,floor1="+ entity.Floor1 +",floor2="+ entity.Floor2 +" ,FYHX='"+ SqlText(entity.FYHX) +"' ,ZXQK='"+ SqlText(entity.ZXQK) +"' ,JCSS='"+ SqlText(entity.JCSS) +"' ,PTSS='"+ SqlText(entity.PTSS) +"' ,JTQK='"+ SqlText(entity.JTQK) +"',Other='"+ SqlText(entity.Other) +"' ,LinkMan='"+ SqlText(entity.LinkMan) +"' ,Tel1='"+ SqlText(entity.Tel1) +"' ,Tel2='"+ SqlText(entity.Tel2) +"' ,Email='"+ SqlText(entity.Email) +"' ,Expire="+ entity.Expire +"  WHERE ID = "+ entity.ID +" AND User_ID="+entity.UserID;
            try
            {
                return myDb.ExecuteNonQuery(sqlStr);
            }
            catch(Exception)
            {
                // Any exception becomes -99, which callers can tell apart from 0 rows matched; the
                // exception itself is dropped.
                return -99;
            }
        }
    }
}
