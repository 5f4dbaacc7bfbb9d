/*
 * Form page that posts a shared-rent listing. On first load it fills the area list and placeholder
 * items. A logged-in user gets the contact fields prefilled from cookies, while an anonymous user
 * is sent to xlogin.aspx when anonymous posting is set to "0". On submit it copies controls and
 * raw form fields into a core.HouseInfo and picks UserID from the cookie or 10. It then calls
 * core.Hezu.Add and redirects to index.aspx on a positive result.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace telbevex.sysop
{
	/// <summary>
	/// add 的摘要说明。
	/// </summary>
	public class addHezu : core.myPageBase
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.DropDownList dropArea;
		protected System.Web.UI.WebControls.TextBox Addr;
		protected System.Web.UI.WebControls.DropDownList dropHouseType;
		protected System.Web.UI.WebControls.TextBox Floor1;
		protected System.Web.UI.WebControls.TextBox Floor2;
		protected System.Web.UI.WebControls.TextBox Square;
		protected System.Web.UI.WebControls.TextBox Price;
     

        protected System.Web.UI.WebControls.TextBox JTQK;
        protected System.Web.UI.WebControls.TextBox Other;
        protected System.Web.UI.WebControls.TextBox LinkMan;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.TextBox Tel1;
        protected System.Web.UI.WebControls.TextBox Tel2;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.HtmlControls.HtmlSelect dropIsAgency;
        protected System.Web.UI.HtmlControls.HtmlSelect dropDirection;
        protected System.Web.UI.HtmlControls.HtmlSelect dropFYHX;
        protected System.Web.UI.HtmlControls.HtmlSelect dropZXQK;
        protected System.Web.UI.HtmlControls.HtmlSelect dropExpire;
        protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
        protected string WebName;

   
        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                WebName = System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_WebName"];
                if (!Page.IsPostBack)
                {
                    BindDrop();

                    //如果用户已登录则填充信息
                    if (core.check.IsUserLogin())
                    {
                        LinkMan.Text = core.check.GetUserCookie("Name");
                        Email.Text = core.check.GetUserCookie("Email");
                        Tel1.Text = core.check.GetUserCookie("Tel1");
                        Tel2.Text = core.check.GetUserCookie("Tel2");
                    }
                    else
                    {
                        // Only the exact value "0" blocks anonymous posting; true ends the request
                        // at the redirect.
                        if (System.Configuration.ConfigurationSettings.AppSettings["Jalrirex_AllowAnonyUserPost"].ToString() == "0")
                            Response.Redirect("xlogin.aspx", true);
                    }
                }
            }
        }

        //绑定下拉菜单
        private void BindDrop()
        {
            //绑定地区菜单
            string sqlStr = "SELECT Area_ID, Area_Name FROM Area";
            // This query has no ORDER BY, so the areas come in whatever order the database
            // returns.
            System.Data.DataTable myDT = core.myDb.DataTable(sqlStr);
            dropArea.DataSource = myDT;
            dropArea.DataTextField = "Area_Name";
            dropArea.DataValueField = "Area_ID";
            dropArea.DataBind();
            dropArea.Items.Insert(0, "请选择...");
            // Items.Insert with a string makes the item's value equal its text. Resetting it to
            // "0" lets int.Parse in btnSubmit_Click succeed when no area is chosen.
            dropArea.Items[0].Value = "0";

            //添加=请选择...选项,因为如果不添加,则下拉菜单有可能为空,没有选项.
            dropHouseType.Items.Insert(0, "请选择...");
            // BindDrop binds no data to dropHouseType; this item gives it a parseable "0".
            dropHouseType.Items[0].Value = "0";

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
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        //提交数据入库	
        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            core.HouseInfo entity = new core.HouseInfo();
            // One radio item must be selected, and its value is parsed as a byte listing type.
            entity.Type = byte.Parse(RadioButtonList1.SelectedItem.Value);
            entity.AreaID = int.Parse(dropArea.SelectedValue);
            entity.HtID = int.Parse(dropHouseType.SelectedValue);
            entity.IsAgency = byte.Parse(dropIsAgency.Value);
            entity.Addr = core.check.CheckInputSubStr(Addr.Text.Trim(), 100);
            try
            {
                // Blank fields become 0. Input such as "12.5" or "abc" throws, and the catch shows
                // a message and returns before anything is saved.
                entity.Square = Square.Text.Trim() != string.Empty ? int.Parse(Square.Text.Trim()) : 0;
                entity.Price = Price.Text.Trim() != string.Empty ? int.Parse(Price.Text.Trim()) : 0;
                entity.Floor1 = Floor1.Text.Trim() != string.Empty ? int.Parse(Floor1.Text.Trim()) : 0;
                entity.Floor2 = Floor2.Text.Trim() != string.Empty ? int.Parse(Floor2.Text.Trim()) : 0;
            }
            catch
            {
                lblMsg.Text = "为了便于管理,价格和面积请填写整数!";
                return;
            }
            entity.Direction = dropDirection.Value;
            entity.FYHX = dropFYHX.Value;
            entity.ZXQK = dropZXQK.Value;
            // For a group of same-named checkboxes, Request.Form joins the checked values with
            // commas, as in "a,b", and returns null when none is checked.
            entity.JCSS = Request.Form["chkJCSS"];
            entity.PTSS = Request.Form["chkPTSS"];
            entity.JTQK = JTQK.Text.Trim();
            entity.Other = core.check.CheckInputSubStr(Other.Text, 500);
            entity.LinkMan = LinkMan.Text.Trim();
            entity.Tel1 = Tel1.Text.Trim();
            entity.Tel2 = Tel2.Text.Trim();
            entity.Email = Email.Text.Trim();
            entity.Expire = byte.Parse(dropExpire.Value);
            entity.IpAddr = Request.ServerVariables["REMOTE_ADDR"];



            string UserId = core.check.GetUserCookie("UserId");
            // A null or empty cookie maps to ID 10; any other value goes through Convert.ToInt32,
            // which accepts only numeric text.
            switch (UserId)
            {
                case null:
                case "":
                    entity.UserID = 10;//匿名者管理员ID为10 
                    break;
                default:
                    entity.UserID = System.Convert.ToInt32(UserId);
                    break;
            }
            int result = core.Hezu.Add(entity);
            // Only a positive result counts as success; 0 or a negative value shows the failure
            // message.
            if (result > 0)
                Response.Redirect("index.aspx", false);
            else
                lblMsg.Text = "添加失败请与管理员联系";
        }
	}
}
