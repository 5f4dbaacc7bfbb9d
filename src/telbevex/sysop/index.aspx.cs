/*
 * Fills the signed-in user's summary page with the user name and login count from cookies, plus
 * five record counts from the RentSell, Need and Hezu tables filtered by that user's id. All the
 * work runs once, on first load, inside Page_Load. Page_Load is reached through the Load handler
 * that InitializeComponent attaches during OnInit.
 */
#region
using System;
using System.Configuration;
using System.Web.UI.WebControls;
using core;
#endregion

namespace telbevex.sysop
{
    public class index : myPageBase
    {
        #region 成员

        protected Label lblUserName;
        protected Label lblLoginNum;
        protected Label lblNum1;
        protected Label lblNum2;
        protected Label lblNum3;
        protected Label lblNum5;
        protected Label lblNum4;

        protected string WebName;

        #endregion


        private void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WebName = ConfigurationSettings.AppSettings["Webdiy_WebName"];
                lblUserName.Text = check.GetUserCookie("UserName");
                lblLoginNum.Text = check.GetUserCookie("LoginNum");
                // Convert.ToInt32 gives 0 for a null cookie value and throws FormatException for
                // text that is not a whole number.
                var id = Convert.ToInt32(check.GetUserCookie("UserId"));

                // RentSell and Need are each counted twice, once for Type 1 and once for Type 2,
                // while Hezu is counted for the user with no Type filter.
                string sql1 = "SELECT COUNT(*) FROM RentSell WHERE Type = 1 AND User_ID = " + id + "";
                string sql2 = "SELECT COUNT(*) FROM RentSell WHERE Type = 2 AND User_ID = " + id + "";
                string sql3 = "SELECT COUNT(*) FROM Need WHERE Type = 1 AND User_ID = " + id + "";
                string sql4 = "SELECT COUNT(*) FROM Need WHERE Type = 2 AND User_ID = " + id + "";
                string sql5 = "SELECT COUNT(*) FROM Hezu WHERE User_ID = " + id + "";

                // Each label N shows the result of query N, so lblNum4 gets the Need Type 2 count
                // and lblNum5 gets the Hezu count.
                lblNum1.Text = myDb.ExecuteScalar(sql1).ToString();
                lblNum2.Text = myDb.ExecuteScalar(sql2).ToString();
                lblNum3.Text = myDb.ExecuteScalar(sql3).ToString();
                lblNum4.Text = myDb.ExecuteScalar(sql4).ToString();
                lblNum5.Text = myDb.ExecuteScalar(sql5).ToString();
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
