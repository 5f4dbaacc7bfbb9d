/*
 * Two link buttons send the signed-in user to a per-user page at ~/mylay/index{UserId}.htm. The
 * first button calls core.mylay.mylay_creat for that id before redirecting, and the second only
 * redirects. Both click handlers and Page_Load are attached in InitializeComponent during OnInit.
 */
#region
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using core;
#endregion

namespace telbevex.sysop
{
    public class opleft : UserControl
    {
        #region 成员

        protected Label lblNum5;
        protected Label lblNum4;
        protected Label lblNum3;
        protected Label lblNum2;
        protected LinkButton LinkButton1;
        protected LinkButton LinkButton2;
        protected Label lblNum1;

        #endregion
        private void Page_Load(object sender, EventArgs e)
        {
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
            this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
            this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        #endregion

        private void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
        }

        private void LinkButton1_Click(object sender, EventArgs e)
        {
            // For example, a UserId cookie of 42 gives ~/mylay/index42.htm, and a null cookie
            // value becomes 0.
            int _uid = Convert.ToInt32(check.GetUserCookie("UserId"));
            // This call must run before the redirect, because Response.Redirect with one argument
            // ends the response and nothing after it runs.
            core.mylay.mylay_creat(_uid);
            Response.Redirect("~/mylay/index" + _uid + ".htm");
        }

        private void LinkButton2_Click(object sender, EventArgs e)
        {
            int _uid = Convert.ToInt32(check.GetUserCookie("UserId"));
            Response.Redirect("~/mylay/index" + _uid + ".htm");
        }

    }

}
