/*
 * Binds Repeater1 to core.sell.GetHouseList(1,20) on every load, postbacks included, with no
 * paging.
 */
namespace telbevex
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This is the same first argument that dex.aspx passes for its rent list, with 20
			// instead of 15 as the second.
			Repeater1.DataSource=core.sell.GetHouseList(1,20);//出租信息
			Repeater1.DataBind();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
