/*
 * Reads and writes the Need table through myDb from a HouseInfo, and turns a type code into
 * display HTML.
 */
using System;
using System.Data;

namespace core
{
    public class need
    {
        public need()
        {
        }

        /// <summary>
        /// 添加求租求购
        /// </summary>
        public static int Add(HouseInfo entity)
        {
            // Only 17 of HouseInfo's values are stored here; Direction, the floors, JCSS, PTSS,
            // JTQK, ID and AddTime are left out. The arguments below must follow this column order
            // because each ? is bound by position.
            string sqlstr = "INSERT INTO Need" +
                "(Type ,User_ID,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,FYHX ,ZXQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                return myDb.ExecuteNonQuery(sqlstr,
                    entity.Type, entity.UserID, entity.AreaID, entity.HtID, entity.IsAgency, entity.Addr, entity.Square, entity.Price,
                    entity.FYHX, entity.ZXQK, entity.Other, entity.LinkMan, entity.Tel1, entity.Tel2, entity.Email, entity.Expire, entity.IpAddr);
            }
            catch (Exception)
            {
                // Any error gives -99 rather than a row count.
                return -99;
            }
        }

        //更新求租求购

        public static int Update(HouseInfo entity)
        {
            // The row is matched on ID only, so UserID is neither checked nor changed, and IpAddr
            // is not updated; Addr and Other are written in brackets.
            string sqlstr = "UPDATE Need SET Type=?, Area_ID=?, Ht_ID=?, IsAgency=?, [Addr]=?, Square=?, Price=?, FYHX=?, ZXQK=?, [Other]=?" +
                ", LinkMan=?, Tel1=?, Tel2=?, Email=?, Expire=? WHERE ID =?";
            try
            {
                return myDb.ExecuteNonQuery(sqlstr,
                    entity.Type, entity.AreaID, entity.HtID, entity.IsAgency, entity.Addr, entity.Square, entity.Price, entity.FYHX,
                    entity.ZXQK, entity.Other, entity.LinkMan, entity.Tel1, entity.Tel2, entity.Email, entity.Expire, entity.ID);
            }
            catch (Exception)
            {
                return -99;
            }

        }

        /// <summary>
        /// 根据求租售ID和该条求租售所属的用户ID查询出该条求租售信息
        /// </summary>
        public static DataRow GetNeedDetail(int ID, int UserId)
        {
            string sqlstr;
            // A row owned by another user gives null, the same as a missing ID.
            sqlstr = "SELECT * FROM Need WHERE ID=" + ID + " AND User_ID = " + UserId;
            return myDb.ExecuteDataRow(sqlstr);
        }

        /// <summary>
        /// 根据用户ID查询出未过期的求租信息
        /// </summary>
        public static DataTable GetNeedListByUserID(int UserId)
        {
            string sqlstr;
            // Only rows with State=1 are listed, highest ID first.
            sqlstr = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price , FYHX ,AddTime FROM Need WHERE State=1 AND User_ID = " + UserId + " ORDER BY ID DESC";
            return myDb.DataTable(sqlstr);
        }

        /// <summary>
        /// 获取记录类型
        /// </summary>
        public static string GetInfoType(byte type)
        {
            // Types 1 and 2 give colored HTML fragments that a page must output as markup, not
            // encoded; any other byte, including 0, gives the plain text.
            if( type == 1)
                return "<font color='blue'>求租信息</font>";
            else if(type == 2)
                return "<font color='red'>求购信息</font>";
            else
                return "其它";
        }
    }
}
