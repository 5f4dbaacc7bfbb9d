/*
 * Builds relative links to house, need, shared-rent and personal pages, and picks pseudo-static
 * file names or query-string pages by one static flag. It also has a local-URL test used before
 * redirecting, an integer test, and code-to-colour and code-to-label maps for shared-rent entries.
 */
using System.Web;
namespace core
{
    public class Url
    {
        /// <summary>
        /// The flag has no setter: ID 25 gives "house25.aspx" while true and "Detail.aspx?ID=25"
        /// when false.
        /// </summary>
        private static bool isPseudoStatic = true;//true为伪静态网址
        //获取房屋指定详细页URL
        public static string GetHouseDetailUrl(int ID)
        {
            if (isPseudoStatic)
                return "house" + ID + ".aspx";
            else
                return "Detail.aspx?ID=" + ID;
        }
        //获取需租需购指定详细页URL
        public static string GetNeedDetailUrl(int ID)
        {
            if (isPseudoStatic)
                return "need" + ID + ".aspx";
            else
                return "Detailneed.aspx?ID=" + ID;
        }
        //获取合租指定详细页URL
        public static string GetHezuDetailUrl(int ID)
        {
            if (isPseudoStatic)
                return "hezu" + ID + ".aspx";
            else
                return "Hezu.aspx?ID=" + ID;
        }
        //是否为本站的地址(以/开头,不以//或/\开头),登录后只跳回这样的地址
        public static bool IsLocalUrl(string url)
        {
            // "/Index.aspx" passes, while null, "Index.aspx", "//host/x" and "/\host" fail,
            // because browsers read a leading // or /\ as another host.
            return url != null && url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\");
        }
        //获取我的家园URL
        public static string GetMylayUrl(int myID)
        {
            return "mylay/index" + myID + ".htm";
        }
        
        public Url()
        {

        }

        public static bool IsInt(string Value)
        {
            try
            {
                // Any exception counts as not an integer, including null and values beyond the int
                // range.
                int.Parse(Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string GetHezucolo(string sex)
        {
            // "3" and any unknown code share the same colour.
            switch(sex)
            {
                case "1":
                    return "#FFD9E0";
                case "2":
                    return "#C9EFFE";
                case "3":
                    return "#D9FFDE";
                default:
                    return "#D9FFDE";
            }
        }
        public static string GetHezuType(string type)
        {
              switch(type)
            {
                case "0":
                    return "我有房啦";
                case "1":
                    return "还没房呢";
                default:
                    return "我还没房";
            }

        }
         
    }
}
