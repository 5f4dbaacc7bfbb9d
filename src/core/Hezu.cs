/*
 * Reads and writes rows of the Hezu table through the static helpers in myDb, each of which opens
 * the calling thread's connection and closes it again. Hits raises a view counter. GetHouseDetail
 * and GetHezuListByUserID read one row or a list for one owner. Add and Update copy a HouseInfo
 * into positional OLE DB parameters, and they return -99 on any error instead of a row count, so
 * callers must check for that value.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace core
{
	public class Hezu
	{
		public Hezu()
		{
		}

        /// <summary>
        /// 更新合租查看次数
        /// </summary>
        public static void Hits(int ID)
        {
            string sqlstr;
            // The counter is raised inside the database, so two views at the same time each add
            // one; the value ExecuteScalar returns is not used.
            sqlstr = "UPDATE Hezu SET Hits = Hits + 1 WHERE ID=" + ID;
            myDb.ExecuteScalar(sqlstr);
        }

        /// <summary>
        /// 返回用户合租具体信息
        /// </summary>
        /// <param name="ID">合租ID</param>
        public static DataRow GetHouseDetail(int ID,int UserId)
        {
            string sqlstr;
            // ID and User_ID must both match, so a row owned by another user gives null from
            // ExecuteDataRow, the same as a missing ID.
            sqlstr = "SELECT * FROM Hezu WHERE ID =" + ID + " AND User_ID = " + UserId ;
            return myDb.ExecuteDataRow(sqlstr);
        }

        /// <summary>
        /// 添加合租出售
        /// </summary>
        public static int Add(HouseInfo entity)
        {
            // ID and AddTime are not in the column list, so a HouseInfo's ID and AddTime are not
            // written here.
            string sqlstr = "INSERT INTO Hezu" +
                "(Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,Direction ,floor1 ,floor2 ,FYHX ,ZXQK ,JCSS ,PTSS ,JTQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                // OLE DB binds each ? by position, so these arguments must stay in the column
                // order above; the result is the affected-row count, 1 for a stored row.
                return myDb.ExecuteNonQuery(sqlstr,
                    entity.Type, entity.UserID, entity.AreaID, entity.HtID, entity.IsAgency, entity.Addr, entity.Square, entity.Price,
                    entity.Direction, entity.Floor1, entity.Floor2, entity.FYHX, entity.ZXQK, entity.JCSS, entity.PTSS, entity.JTQK,
                    entity.Other, entity.LinkMan, entity.Tel1, entity.Tel2, entity.Email, entity.Expire, entity.IpAddr);
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// 更新合租出售
        /// </summary>
        public static int Update(HouseInfo entity)
        {
            // User_ID appears only in the WHERE clause, so the owner can't be changed, and an
            // entity whose UserID doesn't own row ID updates nothing and returns 0; IpAddr is
            // never updated.
            string sqlstr = "UPDATE Hezu SET Type=? ,Area_ID=? ,Ht_ID=? ,IsAgency=? ,Addr=? ,Square=? ,Price=? ,Direction=? ,floor1=? ,floor2=?" +
                " ,FYHX=? ,ZXQK=? ,JCSS=? ,PTSS=? ,JTQK=? ,Other=? ,LinkMan=? ,Tel1=? ,Tel2=? ,Email=? ,Expire=?  WHERE ID = ? AND User_ID=?";
            try
            {
                return myDb.ExecuteNonQuery(sqlstr,
                    entity.Type, entity.AreaID, entity.HtID, entity.IsAgency, entity.Addr, entity.Square, entity.Price, entity.Direction,
                    entity.Floor1, entity.Floor2, entity.FYHX, entity.ZXQK, entity.JCSS, entity.PTSS, entity.JTQK, entity.Other,
                    entity.LinkMan, entity.Tel1, entity.Tel2, entity.Email, entity.Expire, entity.ID, entity.UserID);
            }
            catch (Exception)
            {
                return -99;
            }
        }

        /// <summary>
        /// 根据用户ID查询出未过期的合租信息
        /// </summary>
        //增加State条件
        public static DataTable GetHezuListByUserID(int UserId)
        {
            string sqlstr;
            // Only rows with State=1 are listed, highest ID first.
            sqlstr = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM Hezu WHERE State=1 AND User_ID = " + UserId + " ORDER BY ID DESC";
            return myDb.DataTable(sqlstr);
        }
    }
}
