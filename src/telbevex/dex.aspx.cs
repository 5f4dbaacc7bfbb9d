namespace telbevex{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Configuration;

	/// <summary>
	/// Home page with the latest 15 homes to rent, 15 for sale, 5 requests to rent, 5 to buy, and
	/// 15 flat-share offers.
	/// </summary>
	public class dex : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;

		protected System.Web.UI.WebControls.Repeater Repeater2;

		protected System.Web.UI.WebControls.Repeater Repeater5;

		protected System.Web.UI.WebControls.Repeater Repeater3;

		protected System.Web.UI.WebControls.Repeater Repeater4;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e){
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];
			// The first argument picks the kind: 1 for rent and 2 for sale, the same type values
			// the list pages read.
			Repeater1.DataSource=core.sell.GetHouseList(1,15);//出租信息
			Repeater1.DataBind();
			Repeater2.DataSource=core.sell.GetHouseList(2,15);//出售信息
			Repeater2.DataBind();
			
			Repeater3.DataSource=core.sell.GetNeedList(1,5); //求租信息
			Repeater3.DataBind();
			Repeater4.DataSource=core.sell.GetNeedList(2,5);//求售信息
			Repeater4.DataBind();

			Repeater5.DataSource=core.sell.GetHezuList(15);
			Repeater5.DataBind();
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

		private void Repeater5_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
		
		}

	}
}
