using System;
using System.Web;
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
		//获取当前用户Cookie
        public static string GetUserCookie(string cookieName)
        {
            if (HttpContext.Current.Request.Cookies["User"] == null)
                return "";
            return HttpContext.Current.Request.Cookies["User"][cookieName];
        }

		//检查字符串长度并替换特殊字符
		public static string CheckInputSubStr(string theString, int length)
		{
			if (theString.Length == 0)
			{
				return "";
			}
			else if (theString.Length >=length )
			{
				return theString.Substring(0,length).Replace("'","''");
			}
			
			return theString.Replace("'","''");			
		}
		//过滤特殊字符
		public static string CheckStrInput(string theString)
		{
			if (theString.Length == 0)
			{
				return ""; 
			}
			return theString.Replace("'","''").Replace("<script>","《script》").Replace("<SCRIPT","《script").Replace("<script","《script")
														.Replace("</script>","《/script》").Replace("</SCRIPT>","《/script》") ; 
		}
	}
}
