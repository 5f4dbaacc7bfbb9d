/*
 * Reads site settings: one Config row, the one with ID 0, through myDb, and the page size from
 * appSettings.
 */
using System.Data;
using System.Configuration;
namespace core
{
    public class config
    {
        public config()
        {
        }

        //  获取系配置信息

        public static DataRow GetWebConfigInfo()
        {
            string sqlstr = "SELECT [weburl],[webname],[webemail],[weblinkman],[webtel1],[webtel2],[webexpire],[webtype] FROM [Config] WHERE [ID]=0";
            return myDb.ExecuteDataRow(sqlstr);
        }

        //获取每页显示数
        public static byte GetPerPageSize()
        {
            string conStr = ConfigurationSettings.AppSettings["PerPageSize"];
            // A missing or empty PerPageSize gives 20; a value that is not a whole number from 0
            // to 255 makes byte.Parse throw.
            if (conStr != null && conStr != string.Empty)
                return (byte.Parse(conStr));
            else
                return 20;
        }
    }
}
