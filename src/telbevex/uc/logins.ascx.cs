/*
 * Login box that switches between a login panel and a user-info panel. On every load, a non-empty
 * UserName cookie read through core.check hides the login panel and shows a greeting with links to
 * the member area and to logout. Clicking imgLogin checks the trimmed name and password with
 * core.manage.userLogin. When a row comes back, it is copied into a userinfo, stored through
 * core.utility.SetLoginInfo, and the browser is redirected to sysop/index.aspx; otherwise an alert
 * script is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using core;

namespace telbevex.uc
{
	public class uclogin : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Panel panLogin;
		protected System.Web.UI.WebControls.Panel panUserInfo;
		protected System.Web.UI.WebControls.Label lblUserInfo;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.HtmlControls.HtmlInputImage imgLogin;
		protected System.Web.UI.HtmlControls.HtmlForm Form2;		


		private void Page_Load(object sender, System.EventArgs e)
		{
			// An empty cookie value changes nothing here; only the cookie name in the greeting is
			// HTML-encoded.
			if (core.check.GetUserCookie("UserName")!="")
			{
				panLogin.Visible=false;
				panUserInfo.Visible=true;
				//用户信息
				lblUserInfo.Text = "<br>&nbsp;&nbsp;"+Server.HtmlEncode(core.check.GetUserCookie("UserName"))+"您已登录成功！<br>欢迎进入<a href='sysop/'><font color='red'>&nbsp;&nbsp;会员中心 </font></a>&nbsp;&nbsp;<a href='logout.aspx'><font color='red'>退出</font></a>";
			
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.imgLogin.ServerClick += new System.Web.UI.ImageClickEventHandler(this.imgLogin_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void imgLogin_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string userName=txtUserName.Text.Trim();
			string passWord=txtPassword.Text.Trim();

			DataRow dr= core.manage.userLogin(userName, passWord);

			if (dr!=null)
			{
				userinfo userInfo=new userinfo();

				userInfo.UserId=System.Convert.ToInt32(dr["User_ID"]);
				userInfo.UserName=userName;
				userInfo.Name=dr["Name"].ToString();
				userInfo.Sex=System.Convert.ToByte(dr["Sex"]);
				userInfo.Tel1=dr["Tel1"].ToString();
				userInfo.Tel2=dr["Tel2"].ToString();
				userInfo.Email=dr["Email"].ToString();
				// The userinfo carries the row's LoginNum plus one, so 4 becomes 5.
				userInfo.LoginNum=System.Convert.ToInt32(dr["LoginNum"])+1;
				

				core.utility.SetLoginInfo(userInfo);

				panLogin.Visible=false;
				panUserInfo.Visible=true;
				//用户信息
				lblUserInfo.Text = Server.HtmlEncode(userName)+"欢迎进入本系统!";
				// With false the request is not ended by an exception, so the page keeps running
				// after the redirect is set.
				this.Response.Redirect("sysop/index.aspx",false);
			}
			else
			{
				// The script is written directly into the response, ahead of the rendered page.
				this.Response.Write("<script>alert('登录失败，请重试！');</script>");
			}
			
		}

		private void Image1_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
		{
					
		}
	}
}
