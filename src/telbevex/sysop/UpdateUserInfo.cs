/*
 * Lets a signed-in user view and edit their profile. On the first request, the form is filled from
 * the stored row for the user id held in the cookie. On submit, a userinfo is rebuilt from the
 * posted fields, each cleaned by check.CheckStrInput, and saved. Success redirects to index.aspx;
 * failure shows a message.
 */
namespace telbevex.sysop
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using core;

    public class UpdateUserInfo : myPageBase
    {
        protected Label lblMsg;
        protected Label lblUserName;
        protected RadioButtonList radSex;
        protected string WebName;
        protected HtmlInputText txtAnswer;
        protected HtmlInputText txtEmail;
        protected HtmlInputText txtName;
        protected HtmlInputText txtQuestion;
        protected HtmlInputText txtTel1;
        protected HtmlInputText txtTel2;

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.btnSubmit.ServerClick += new EventHandler(this.btnSubmit_ServerClick);
            base.Load += new EventHandler(this.Page_Load);
        }

        private void btnSubmit_ServerClick(object sender, EventArgs e)
        {
            // UserId comes from the cookie, not the form, so the saved row is the current user's.
            // int.Parse and byte.Parse throw if the cookie or the selected sex value is not a
            // number.
            userinfo entity = new userinfo {
                UserId = int.Parse(check.GetUserCookie("UserId")),
                Question = check.CheckStrInput(this.txtQuestion.Value),
                Answer = check.CheckStrInput(this.txtAnswer.Value),
                Name = check.CheckStrInput(this.txtName.Value),
                Sex = byte.Parse(this.radSex.SelectedValue),
                Tel1 = check.CheckStrInput(this.txtTel1.Value),
                Tel2 = check.CheckStrInput(this.txtTel2.Value),
                Email = check.CheckStrInput(this.txtEmail.Value)
            };
            // Update's result is read as a count, so zero or less means nothing was saved.
            if (userinfo.Update(entity) > 0)
            {
                // Passing false lets the page finish its lifecycle instead of ending the response
                // at once.
                base.Response.Redirect("index.aspx", false);
            }
            else
            {
                this.lblMsg.Text = "修改失败，请重试！";
            }
        }

        protected HtmlInputButton btnSubmit;

        private void Page_Load(object sender, EventArgs e)
        {
            this.WebName = ConfigurationSettings.AppSettings["Webdiy_WebName"];
            // The form is filled only on the first request, so on postback the user's edits
            // survive for the click handler to read.
            if (!base.IsPostBack)
            {
                this.lblUserName.Text = check.GetUserCookie("UserName");
                DataRow row = userinfo.GetUserInfoByID(check.GetUserCookie("UserId"));
                this.txtQuestion.Value = row["Question"].ToString();
                this.txtAnswer.Value = row["Answer"].ToString();
                this.txtName.Value = row["Name"].ToString();
                this.txtTel1.Value = row["Tel1"].ToString();
                this.txtTel2.Value = row["Tel2"].ToString();
                this.txtEmail.Value = row["Email"].ToString();
                // SelectedValue throws if the stored value matches no item in the list.
                this.radSex.SelectedValue = row["Sex"].ToString();
            }
        }
    }
}
