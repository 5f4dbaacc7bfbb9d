/*
 * Tracks the signed-in user through a "User" cookie whose UserId subkey is signed with the site's
 * machine key, and trims or rewrites user text before storage.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
namespace core
{
	public class check
	{
		public check()
		{
		}
		
		/*-----------------判断用户是否已经登录-----------------*/  
		//如果Cookie.Values["UserId"]为空则返回false
		public static bool IsUserLogin()
		{
			if(GetUserCookie("UserId")=="")
				return false;
			return true;
		}
		//获取当前用户Cookie;UserId的签名对不上(Cookie被客户端改过)时当作未登录
        public static string GetUserCookie(string cookieName)
        {
            if (HttpContext.Current.Request.Cookies["User"] == null)
                return "";
            // Only UserId is signed; if Sign doesn't match, every subkey reads as empty, but once
            // it matches the other subkeys are returned as sent.
            if (HttpContext.Current.Request.Cookies["User"]["Sign"] != Sign(HttpContext.Current.Request.Cookies["User"]["UserId"]))
                return "";
            return HttpContext.Current.Request.Cookies["User"][cookieName] ?? "";
        }

        //用站点的machineKey给Cookie中的值签名,客户端改了值签名就对不上
        public static string Sign(params string[] values)
        {
            return MachineKey.Encode(Encoding.UTF8.GetBytes(string.Join("\n", values)), MachineKeyProtection.Validation);
        }

		//检查字符串长度,超长的截断(单引号由存库的带参数SQL处理,这里不再替换)
		public static string CheckInputSubStr(string theString, int length)
		{
			// A null string throws here; "abcd" with length 3 becomes "abc", and a string of
			// exactly length characters comes back unchanged.
			if (theString.Length == 0)
			{
				return "";
			}
			else if (theString.Length >=length )
			{
				return theString.Substring(0,length);
			}
			
			return theString;			
		}
		//过滤特殊字符
		public static string CheckStrInput(string theString)
		{
			if (theString.Length == 0)
			{
				return ""; 
			}
			//单引号由存库的SQL转义,这里不再替换(否则存成两个);
			//<script>等以及任何大小写的标签开头(<字母、</、<!、<?)都换成全角,用户文字里就不会有HTML元素和属性
			return Regex.Replace(theString.Replace("<script>","《script》").Replace("<SCRIPT","《script").Replace("<script","《script")
														.Replace("</script>","《/script》").Replace("</SCRIPT>","《/script》"), "<(?=[A-Za-z/!?])", "《"); 
		}
	}
}
