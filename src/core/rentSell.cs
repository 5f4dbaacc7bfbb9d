/*
 * Writes to the RentSell table through myDb: a view counter, and inserts built from a HouseInfo.
 */
using System;
using System.Data.OleDb;
using System.Web;

namespace core
{
    public class rentSell
    {
        public rentSell()
        {

        }

        public static void Hits(int ID)
        {
            string sqlstr;
            // The counter is raised inside the database; the value ExecuteScalar returns is
            // dropped.
            sqlstr = "UPDATE RentSell SET Hits = Hits + 1 WHERE ID=" + ID;
            myDb.ExecuteScalar(sqlstr);
        }

        //添加出租售

        public static int Add(HouseInfo entity)
        {
            string sqlstr = "INSERT INTO RentSell" +
                "(Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,Direction ,floor1 ,floor2 ,FYHX ,ZXQK ,JCSS ,PTSS ,JTQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                // Uses the same 23 columns in the same order as Hezu.Add; each ? is bound by
                // position, and any error gives -99 instead of the row count.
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
    }
}
