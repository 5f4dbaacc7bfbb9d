/*
 * Shows one page of the rows from core.sell.GetHezuList in Repeater1, with first, previous, next
 * and last links. Page_Load reads the page number from the Page query value and lets a
 * PagedDataSource split the table into pages of core.config.GetPerPageSize rows. It then sets the
 * page label and enables or fills each link from that page's position. OnInit attaches Page_Load
 * to the Load event through InitializeComponent.
 */
namespace telbevex{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Configuration;

	public class Hezulist : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected System.Web.UI.WebControls.Repeater Repeater1;	
		/// <summary>
		/// Not assigned in this class, so it keeps its default 0, and the paging links append
		/// type=0.
		/// </summary>
		protected byte bType;
		protected System.Web.UI.WebControls.Label infor;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e){
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];
			infor.Text="合租信息";
			byte pageSize=core.config.GetPerPageSize();//每页信息数
			int pageNumber;//页码
			DataTable dtb=core.sell.GetHezuList();
			PagedDataSource pds=new PagedDataSource();
			pds.DataSource=dtb.DefaultView;
			pds.AllowPaging=true;
			pds.PageSize=pageSize;
			// A Page value of 0 or below becomes 1 through Math.Max, and a missing value or one
			// core.Url.IsInt rejects also gives page 1.
			if(core.Url.IsInt(Request.QueryString["Page"]))
				pageNumber=Math.Max(1,Convert.ToInt32(Request.QueryString["Page"]));
			else
				pageNumber=1;
			// The data source counts pages from zero, so page 1 is index 0.
			pds.CurrentPageIndex=pageNumber-1;
			lblPageInfo.Text="页码"+pageNumber.ToString()+"/"+pds.PageCount;
			if(pds.IsFirstPage){
				lnkFirst.Enabled=false;
				lnkPrev.Enabled=false;
			}
			else{
				lnkFirst.Enabled=true;
				lnkPrev.Enabled=true;
				lnkFirst.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=1&type="+bType.ToString();
				lnkPrev.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pageNumber-1)+"&type="+bType.ToString();
			}
			// Example: 25 rows at 10 per page give PageCount 3. On page 3 IsLastPage is true, so
			// Next and Last are disabled and get no URL here.
			if(pds.IsLastPage){
				lnkNext.Enabled=false;
				lnkLast.Enabled=false;
			}
			else{
				lnkNext.Enabled=true;
				lnkLast.Enabled=true;
				lnkNext.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pageNumber+1)+"&type="+bType.ToString();
				lnkLast.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pds.PageCount)+"&type="+bType.ToString();
			}
			Repeater1.DataSource=pds;
			Repeater1.DataBind();		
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
