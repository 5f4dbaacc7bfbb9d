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
                var id = Convert.ToInt32(check.GetUserCookie("UserId"));

                string sql1 = "SELECT COUNT(*) FROM RentSell WHERE Type = 1 AND User_ID = " + id + "";
                string sql2 = "SELECT COUNT(*) FROM RentSell WHERE Type = 2 AND User_ID = " + id + "";
                string sql3 = "SELECT COUNT(*) FROM Need WHERE Type = 1 AND User_ID = " + id + "";
                string sql4 = "SELECT COUNT(*) FROM Need WHERE Type = 2 AND User_ID = " + id + "";
                string sql5 = "SELECT COUNT(*) FROM Hezu WHERE User_ID = " + id + "";

                string countsell = myDb.ExecuteScalar(sql1).ToString();
                string countrent = myDb.ExecuteScalar(sql2).ToString();
                string countqz = myDb.ExecuteScalar(sql3).ToString();
                string countzr = myDb.ExecuteScalar(sql4).ToString();
                string countthtz = myDb.ExecuteScalar(sql5).ToString();

                lblNum1.Text = countsell;
                lblNum2.Text = countrent;
                lblNum3.Text = countqz;
                lblNum4.Text = countzr;
                lblNum5.Text = countthtz;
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
