/*
 * Builds a static HTML page for one user. It reads a template file and turns that user's RentSell
 * rows into boxed entries spread over three columns. Each column goes into the template's
 * $htmlformat[0], [1] or [2] placeholder, and the result is written to mylay/index{ID}.htm. The
 * reader from myDb.DataReader keeps the thread's connection open until it is closed in the finally
 * block.
 */
using System;
using System.Data.OleDb;
using System.Text;
using System.Web;
using System.IO;

namespace core
{
    public class mylay
    {
        public mylay()
        {
        }

        public static void mylay_creat(int ID)
        {
            string[] html = new string[3];
            StringBuilder strb = new StringBuilder();
            string temp;
            try
            {
                using (StreamReader reader = new StreamReader(HttpContext.Current.Server.MapPath("~/mylay/temp.tmp")))
                {
                    while ((temp = reader.ReadLine()) != null)
                    {
                        // ReadLine drops each line end and nothing puts it back, so the whole
                        // template ends up on one line.
                        strb.Append(temp);
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            string sqlstr = "SELECT ID, Type ,User_ID ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price,LinkMan, FYHX ,ZXQK,AddTime FROM RentSell where User_ID = " + ID;
            OleDbDataReader dr = myDb.DataReader(sqlstr);
            string header = "<table border=0 class='dragTable' cellspacing='0' width='169'><tr> <td  background='../images/lay_r1_c1.gif' height='29'></td> </tr>";
            header += "<tr><td height='30' background='../images/lay_r2_c1.gif'>出租信息</td></tr><tr> <td background='../images/lay_r3_c1.gif'>";
            string footer = "</td><tr> <tr> <td><img name='lay_r5_c1' src='../images/lay_r5_c1.gif' width='169' height='20' border='0' /></td></tr></table>";
            int i = 0;
            int j = 0;
            //出错时也关闭读取器和连接
            try
            {
                while (dr.Read())
                {
                    // Rows are dealt out in turn: with five rows, the first and fourth go to
                    // html[0], the second and fifth to html[1], and the third to html[2].
                    switch (j % 3)
                    {
                        case 0:
                            // FYHX and Addr are HTML-encoded; Price and ID are written exactly as
                            // they come from the database.
                            html[0] = html[0] + header + HttpUtility.HtmlEncode(dr["FYHX"].ToString()) + "<br>" + dr["Price"] + "<br><a href ='../house" + dr["ID"] + ".aspx'>" + HttpUtility.HtmlEncode(dr["Addr"].ToString()) + "</a>" + footer;
                            j++;
                            break;

                        case 1:
                            html[1] = html[1] + header + HttpUtility.HtmlEncode(dr["FYHX"].ToString()) + "<br>" + dr["Price"] + "<br><a href ='../house" + dr["ID"] + ".aspx'>" + HttpUtility.HtmlEncode(dr["Addr"].ToString()) + "</a>" + footer;
                            j++;
                            break;

                        case 2:
                            html[2] = html[2] + header + HttpUtility.HtmlEncode(dr["FYHX"].ToString()) + "<br>" + dr["Price"] + "<br><a href ='../house" + dr["ID"] + ".aspx'>" + HttpUtility.HtmlEncode(dr["Addr"].ToString()) + "</a>" + footer;
                            j++;
                            break;
                    }
                }
            }
            finally
            {
                dr.Close();
            }
            for (i = 0; i < 3; i++)
                strb.Replace("$htmlformat[" + i + "]", html[i]);
            try
            {
                // The file is overwritten rather than appended to, and it is written in GB2312.
                using (StreamWriter writer = new StreamWriter(HttpContext.Current.Server.MapPath("~/mylay/index" + ID+".htm"), false, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    writer.WriteLine(strb);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
