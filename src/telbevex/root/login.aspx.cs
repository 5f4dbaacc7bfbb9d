/*
 * Administrator login page. Page_Load only loads the site name from app settings. On the
 * image-button click, the trimmed inputs go to core.manage.adminLogin. A returned row leads to
 * plain UserName, User and UserId cookies plus a signed multi-value JalrirexZjAdmin cookie. The
 * page then redirects to ReturnURL when Url.IsLocalUrl accepts it, and to Index.aspx otherwise.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace telbevex.root
{
    /// <summary>
    /// login 的摘要说明。
    /// 系统管理员登陆
    /// </summary>
    public class login : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlInputText tbUsername;
        protected System.Web.UI.HtmlControls.HtmlInputText tbPassword;
        protected System.Web.UI.HtmlControls.HtmlInputImage btnLogon;
        private string returnURL;
        protected string WebName;


        private void Page_Load(object sender, System.EventArgs e)
        {
            WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLogon.ServerClick += new System.Web.UI.ImageClickEventHandler(this.btnLogon_ServerClick);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void btnLogon_ServerClick(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            string username = tbUsername.Value.Trim();
            string password = tbPassword.Value.Trim();
            System.Data.DataRow drAdmin = core.manage.adminLogin(username, password);
            if (drAdmin != null)
            {

                //登陆管理员 get his rights
                Response.Cookies["UserName"].Value = username;
                Response.Cookies["User"].Value = username;
                Response.Cookies["JalrirexZjAdmin"]["UserName"] = username;
                // Every admin gets the same fixed UserId value "11", whatever row was returned.
                Response.Cookies["UserId"].Value = "11";
                Response.Cookies["JalrirexZjAdmin"]["AdminName"] = drAdmin["Admin_Name"].ToString();
                Response.Cookies["JalrirexZjAdmin"]["Level"] = drAdmin["Admin_Level"].ToString();
                Response.Cookies["JalrirexZjAdmin"]["RightValue"] = drAdmin["Admin_RightValue"].ToString();
                // The signature's inputs are the four values also stored as subkeys above.
                Response.Cookies["JalrirexZjAdmin"]["Sign"] = core.check.Sign(username, drAdmin["Admin_Name"].ToString(), drAdmin["Admin_Level"].ToString(), drAdmin["Admin_RightValue"].ToString());
                // DateTime.MinValue is the default Expires, so this stays a session cookie.
                Response.Cookies["JalrirexZjAdmin"].Expires = DateTime.MinValue;
                returnURL = Request.QueryString["ReturnURL"];
                // A missing ReturnURL is null and fails the check, so the page goes to Index.aspx.
                // Redirect with true ends the response, so the Write below runs only on the
                // Index.aspx path, which passes false.
                if (!core.Url.IsLocalUrl(returnURL))
                    Response.Redirect("Index.aspx", false);
                else
                    Response.Redirect(returnURL, true);
                Response.Write(drAdmin+"a");
            }
            else
            {
                
                // drAdmin is null here, and concatenating null adds nothing, so only "用户" is
                // written.
                Response.Write("用户"+drAdmin);
            }
        }
    
    }
}
