/*
 * Writes the "User" login cookie and expires it on logout. It also reads the area and house-type
 * lookup lists in their configured order.
 */
using System;
using System.Data;
using System.Web;
namespace core
{
    /// <summary>
    /// Utility 的摘要说明。
    /// </summary>
    public class utility
    {
        public utility()
        {
        }
        //设置用户登录信息
        public static void SetLoginInfo(userinfo entity)
        {
            //设置用户登录信息
            HttpContext.Current.Response.Cookies["User"]["UserId"] = entity.UserId.ToString();
            // All values are subkeys of one multi-value "User" cookie, and no Expires is set, so
            // the browser keeps it only for the session.
            HttpContext.Current.Response.Cookies["User"]["UserName"] = entity.UserName;
            HttpContext.Current.Response.Cookies["User"]["Name"] = entity.Name;
            HttpContext.Current.Response.Cookies["User"]["Sex"] = entity.Sex.ToString();
            HttpContext.Current.Response.Cookies["User"]["Tel1"] = entity.Tel1;
            HttpContext.Current.Response.Cookies["User"]["Tel2"] = entity.Tel2;
            HttpContext.Current.Response.Cookies["User"]["Email"] = entity.Email;
            HttpContext.Current.Response.Cookies["User"]["LoginNum"] = entity.LoginNum.ToString();
            // check.Sign receives only the user ID, so the other subkeys are not part of its
            // input.
            HttpContext.Current.Response.Cookies["User"]["Sign"] = check.Sign(entity.UserId.ToString());

        }
        //删除用户登录信息,用于用户退出时
        public static void RemoveLoginInfo()
        {
            //删除用户Cookie
            HttpContext.Current.Response.Cookies["User"].Expires = DateTime.Now.AddDays(-1);
        }
		
        //获取地区列表
        public static DataTable GetAreaList()
        {
            // Area_OrderID sets the display order of the list.
            string sqlStr = "SELECT Area_ID, Area_Name FROM Area ORDER BY Area_OrderID";
            return myDb.DataTable(sqlStr);
        }

        //获取房子的户型列表
        public static DataTable GetHouseTypeList()
        {
            string sqlStr = "SELECT Ht_ID, Ht_Name FROM HouseType ORDER BY Ht_OrderID";
            return myDb.DataTable(sqlStr);
        }

}
}
