/*
 * Signs a user in. The click handler checks the typed name and password with manage.userLogin. On
 * a match, it copies the returned row into a userinfo, hands it to utility.SetLoginInfo and
 * redirects. A null row leaves the page showing a failure message.
 */
namespace telbevex.sysop
{
    using core;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class xlogin : Page
    {
        protected Label lblMsg;
        private string returnURL;
        protected string WebName;

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.btnLogon.ServerClick += new ImageClickEventHandler(this.btnLogon_ServerClick);
            base.Load += new EventHandler(this.Page_Load);
        }

        private void btnLogon_ServerClick(object sender, ImageClickEventArgs e)
        {
            // Both inputs are trimmed, so leading or trailing spaces in a password are dropped.
            string username = this.tbUsername.Value.Trim();
            string password = this.tbPassword.Value.Trim();
            DataRow row = manage.userLogin(username, password);
            if (row == null)
            {
                this.lblMsg.Text = "登录失败，请重试！";
            }
            else
            {
                // UserName is the typed name, not a column. LoginNum is the stored count plus one,
                // so 4 becomes 5.
                userinfo objUser = new userinfo {
                    UserId = Convert.ToInt32(row["User_ID"]),
                    UserName = username,
                    Name = row["Name"].ToString(),
                    Sex = Convert.ToByte(row["Sex"]),
                    Tel1 = row["Tel1"].ToString(),
                    Tel2 = row["Tel2"].ToString(),
                    Email = row["Email"].ToString(),
                    LoginNum = Convert.ToInt32(row["LoginNum"]) + 1
                };
                utility.SetLoginInfo(objUser);
                this.returnURL = base.Request.QueryString["ReturnURL"];
                // ReturnURL is followed only when core.Url.IsLocalUrl accepts it; any other value
                // goes to index.aspx.
                if (core.Url.IsLocalUrl(this.returnURL))
                {
                    // This overload ends the response, so nothing after the redirect runs.
                    base.Response.Redirect(this.returnURL);
                }
                else
                {
                    base.Response.Redirect("index.aspx");
                }
            }
        }

        protected HtmlInputImage btnLogon;
        protected HtmlInputText tbPassword;
        protected HtmlInputText tbUsername;

        private void Page_Load(object sender, EventArgs e)
        {
            this.WebName = ConfigurationSettings.AppSettings["Webdiy_WebName"];
        }
    }
}
