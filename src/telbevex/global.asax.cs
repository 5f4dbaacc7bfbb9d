using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Text.RegularExpressions;

namespace telbevex
{
	/// <summary>
	/// ASP.NET binds these handlers by their names. Application_BeginRequest serves the
	/// pseudo-static listing links; the others are empty, so application, session and error events
	/// get only the default handling.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			// Creates the components container the designer region expects; nothing is added to
			// it.
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
		}
		
		protected void Session_Start(Object sender, EventArgs e)
		{
	
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
			// core.Url links listings as house{ID}.aspx, need{ID}.aspx and hezu{ID}.aspx (伪静态网址)
			Match m = Regex.Match(Request.AppRelativeCurrentExecutionFilePath, @"^~/(house|need|hezu)(\d+)\.aspx$");
			if (m.Success)
			{
				string page = m.Groups[1].Value == "house" ? "Detail.aspx" : m.Groups[1].Value == "need" ? "detailNeed.aspx" : "hezu.aspx";
				Context.RewritePath("~/" + page + "?ID=" + m.Groups[2].Value);
			}
		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
