namespace telbevex{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Clears the login state and sends the visitor to the home page.
	/// </summary>
	public class logout : System.Web.UI.Page{
		private void Page_Load(object sender, System.EventArgs e){
			// This must come before the redirect, because Response.Redirect ends the response
			// here.
			core.utility.RemoveLoginInfo();
			Response.Redirect("dex.aspx");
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
