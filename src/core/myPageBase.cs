/*
 * A base page that runs Load only for a user whose signed UserId cookie checks out, and sends
 * anyone else to the login page.
 */
using System;
using System.Web;
using System.Web.UI;

namespace core
{
	public class myPageBase : System.Web.UI.Page
	{

        public myPageBase()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			string uId = check.GetUserCookie("UserId");
            if (uId != "")
            {
                // base.OnLoad raises the Load event, so the page's own handlers run only on this
                // branch.
                base.OnLoad(e);
            }
            else
            {
                string AppPath = Request.ApplicationPath;

                if (AppPath == "/")
                    AppPath = "";
                string loginUrl = AppPath + "/sysop/xlogin.aspx";

                if (Request.Url != null)
                {
                    string CurrentPath = Request.Url.ToString();
                    try
                    {
                        //从"http://"或"https://"之后找路径开头的/
                        int indexStart = CurrentPath.IndexOf("/", 8);
                        string returnPath = "?ReturnUrl=" + CurrentPath.Substring(indexStart);
                        Response.Redirect(loginUrl + returnPath, false);
                    }
                    catch
                    {
                        Response.Redirect(loginUrl, false);
                    }
                }
                else
                    Response.Redirect(loginUrl, false);
                //跳转后结束本次请求,页面的事件和输出都不再执行
                Response.End();
            }
		}
	}
}
