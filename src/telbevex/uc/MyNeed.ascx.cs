/*
 * Fills two repeaters from core.sell.GetNeedList on every load, postbacks included: Repeater3 gets
 * GetNeedList(1,5) and Repeater4 gets GetNeedList(2,5). Page_Load is attached to Load in OnInit.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using core;

namespace telbevex.uc
{
	public class usleft : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Repeater Repeater3;
		protected System.Web.UI.WebControls.Repeater Repeater4;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Each request rebinds, replacing any items the repeater held from view state.
			Repeater3.DataSource=core.sell.GetNeedList(1,5);
			Repeater3.DataBind();

			Repeater4.DataSource=core.sell.GetNeedList(2,5);
			Repeater4.DataBind();
			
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
