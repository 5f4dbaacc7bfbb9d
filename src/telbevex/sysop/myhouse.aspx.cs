/*
 * Lists the signed-in user's house records from sell.GetHouseListByUserID, twenty per page, in a
 * Repeater with first, previous, next and last links. On first load Page_Load checks the UserId
 * cookie, wraps the DataTable view in a PagedDataSource and chooses the page from the Page query
 * value. It then sets each link's state and URL before binding. Page changes arrive as new GET
 * requests, so postbacks skip the listing work and only refresh WebName.
 */
#region
using System;
using System.Configuration;
using System.Data;
using System.Web.UI.WebControls;
using core;
#endregion

namespace telbevex.sysop
{
    public class myhouse : myPageBase
    {
        #region 成员

        protected Repeater Repeater1;
        protected Label lblPageInfo;
        protected HyperLink lnkFirst;
        protected HyperLink lnkPrev;
        protected HyperLink lnkNext;
        protected HyperLink lnkLast;

        protected string WebName;

        #endregion

        private void Page_Load(object sender, EventArgs e)
        {
            // Assigned outside the IsPostBack branch, so WebName holds a value on postbacks too.
            WebName = ConfigurationSettings.AppSettings["Webdiy_WebName"];
            if (!Page.IsPostBack)
            {
                const byte PageSize = 20;
                int CurrentPage;
                string _userid = check.GetUserCookie("UserId");
                // With no UserId in the cookie there is no one to list for, so the visitor goes to
                // the login page.
                if (_userid == "")
                {
                    // The false argument lets the page lifecycle continue, so the return is what
                    // prevents int.Parse from running on the empty string.
                    Response.Redirect("/xlogin.aspx", false);
                    return;
                }
                DataTable dt = sell.GetHouseListByUserID(int.Parse(_userid));

                var objPds = new PagedDataSource();
                objPds.DataSource = dt.DefaultView;
                objPds.AllowPaging = true;
                objPds.PageSize = PageSize;

                // Anything that is not an integer gives page 1, and Math.Max turns 0 or a negative
                // value into 1. Subtracting 1 then maps the one-based page to the zero-based
                // index.
                if (core.Url.IsInt(Request.QueryString["Page"]))
                    CurrentPage = Math.Max(1, Convert.ToInt32(Request.QueryString["Page"]));
                else
                    CurrentPage = 1;
                objPds.CurrentPageIndex = CurrentPage - 1;

                // For example, with 41 rows and a page size of 20, PageCount is 3. ?Page=3 shows
                // 页次：3/3, and IsLastPage disables Next and Last while First and Prev point to
                // Page=1 and Page=2.
                lblPageInfo.Text = "页次：" + CurrentPage.ToString() + "/" + objPds.PageCount;
                if (objPds.IsFirstPage)
                {
                    lnkFirst.Enabled = false;
                    lnkPrev.Enabled = false;
                }
                else
                {
                    lnkFirst.Enabled = true;
                    lnkPrev.Enabled = true;
                    // CurrentExecutionFilePath keeps these links on this page and drops any other
                    // query values.
                    lnkFirst.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=1";
                    lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" +
                                          Convert.ToString(CurrentPage - 1);
                }
                if (objPds.IsLastPage)
                {
                    lnkNext.Enabled = false;
                    lnkLast.Enabled = false;
                }
                else
                {
                    lnkNext.Enabled = true;
                    lnkLast.Enabled = true;
                    lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" +
                                          Convert.ToString(CurrentPage + 1);
                    lnkLast.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(objPds.PageCount);
                }
                Repeater1.DataSource = objPds;
                Repeater1.DataBind();
            }
        }

        #region "Web Form Designer generated code"

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion
    }
}
