namespace telbevex{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Configuration;

	/// <summary>
	/// Popup message for the login-name check that Register opens. "type" is -2 for an empty name
	/// and -1 for a name already taken.
	/// </summary>
	public class Msg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e){
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];
			string iType=Request.QueryString["type"];
			switch(iType){
				case null:
				case "":
					lblMsg.Text="错误，请尝试从正确的链接进入系统！";
					break;
				case "-2":
					lblMsg.Text="请输入用户名。";
					break;
				case "-1":
					lblMsg.Text="抱歉，此用户名已经被注册，请换个用户名再试。";
					break;
				// Any other non-empty value reports the name as free, including the "1" that
				// Register sends.
				default:
					lblMsg.Text="恭喜，此用户名可以注册，请继续完成注册。";
					break;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e){
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);		
		}
		#endregion
	}
}
