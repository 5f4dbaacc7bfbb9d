/*
 * Shows one page of request listings of the kind given by the type query value, with first,
 * previous, next and last links. On a first request only, Page_Load parses type into bType and
 * sets the heading. It then pages core.sell.GetNeedList(bType) with a PagedDataSource of
 * core.config.GetPerPageSize rows and builds links that carry Page and type. On a postback nothing
 * is fetched or bound.
 */
namespace telbevex{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Configuration;
	/// <summary>
	/// 求购求租信息汇总表
	/// </summary>
	public class needlist : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblPageInfo;
		protected System.Web.UI.WebControls.HyperLink lnkFirst;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
		protected System.Web.UI.WebControls.HyperLink lnkNext;
		protected System.Web.UI.WebControls.HyperLink lnkLast;
		protected System.Web.UI.WebControls.Repeater Repeater1;	
		protected byte bType;
		protected System.Web.UI.WebControls.Label infor;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e){
			WebName=ConfigurationSettings.AppSettings["Webdiy_WebName"];
			if(this.Page.IsPostBack==false){
				byte pageSize=core.config.GetPerPageSize();//每页信息数
				// When type is missing or empty, only the error text is set; no data is fetched,
				// and Repeater1 and the paging controls are left untouched.
				if(Request.QueryString["type"]==null || Request.QueryString["type"]=="")
					infor.Text="错误，请尝试从正确的链接进入系统!";
				else{
					// byte.Parse throws for a type that is not a number from 0 to 255. A value of
					// 1 selects the rent-request heading, and any other value selects the
					// purchase-request heading.
					bType=byte.Parse(Request.QueryString["type"]);
					if(bType==1){
						infor.Text="求租信息";
					}else{
						infor.Text="求购信息";
					}
					int pageNumber;//页码
					DataTable dtb=core.sell.GetNeedList(bType);
					PagedDataSource pds=new PagedDataSource();
					pds.DataSource=dtb.DefaultView;
					pds.AllowPaging=true;
					pds.PageSize=pageSize;
					if(core.Url.IsInt(Request.QueryString["Page"]))
						pageNumber=Math.Max(1,Convert.ToInt32(Request.QueryString["Page"]));
					else
						pageNumber=1;
					// Pages count from zero, so Page=1, or Page=0 raised to 1 by Math.Max, gives
					// index 0.
					pds.CurrentPageIndex=pageNumber-1;
					lblPageInfo.Text="页次："+pageNumber.ToString()+"/"+pds.PageCount;
					if(pds.IsFirstPage){
						lnkFirst.Enabled=false;
						lnkPrev.Enabled=false;
					}else{
						lnkFirst.Enabled=true;
						lnkPrev.Enabled=true;

						lnkFirst.NavigateUrl=Request.CurrentExecutionFilePath+"?Page=1&type="+bType.ToString();
						lnkPrev.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pageNumber-1)+"&type="+bType.ToString();
					}
					if(pds.IsLastPage){
						lnkNext.Enabled=false;
						lnkLast.Enabled=false;
					}else{
						lnkNext.Enabled=true;
						lnkLast.Enabled=true;
						lnkNext.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pageNumber+1)+"&type="+bType.ToString();
						// The Last link always points at PageCount, whatever the current page is.
						lnkLast.NavigateUrl=Request.CurrentExecutionFilePath+"?Page="+Convert.ToString(pds.PageCount)+"&type="+bType.ToString();
					}
					Repeater1.DataSource=pds;
					Repeater1.DataBind();
				}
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
