/*
 * Handles the member sign-up form. btnSubmit_ServerClick builds a core.userinfo from the form
 * fields and stores it with core.userinfo.Add. linkCheckUserName_Click asks whether the typed user
 * name is taken and opens Msg.aspx in a small popup to show the answer. InitializeComponent wires
 * both handlers and the empty Page_Load when OnInit runs.
 */
namespace telbevex{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class Register : System.Web.UI.Page{
		protected System.Web.UI.WebControls.LinkButton linkCheckUserName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtUserName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword;
		protected System.Web.UI.HtmlControls.HtmlInputText txtPassword2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtQuestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txtAnswer;
		protected System.Web.UI.HtmlControls.HtmlInputText txtName;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTel1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTel2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtEmail;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkAgreement;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSubmit;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected string WebName;

		private void Page_Load(object sender, System.EventArgs e){
			
		}
		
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
			this.linkCheckUserName.Click += new System.EventHandler(this.linkCheckUserName_Click);
			this.btnSubmit.ServerClick += new System.EventHandler(this.btnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnSubmit_ServerClick(object sender, System.EventArgs e){
			// Nothing is read or saved unless the terms checkbox is ticked.
			if(chkAgreement.Checked==false)
				lblMsg.Text="如果您决定注册成为我们的会员，必须接受我们的服务条款！";
			else{
				core.userinfo newMember=new core.userinfo();
				newMember.UserName=core.check.CheckStrInput(txtUserName.Value);//用户名必须
				newMember.UserPass=core.check.CheckStrInput(txtPassword.Value);
				newMember.Question=core.check.CheckStrInput(txtQuestion.Value);
				newMember.Answer=core.check.CheckStrInput(txtAnswer.Value);
				newMember.Name=core.check.CheckStrInput(txtName.Value);//昵称必须
				// Read straight from the posted radSex field, so byte.Parse throws if it is absent
				// or not a number from 0 to 255.
				newMember.Sex=byte.Parse(Request.Form["radSex"]);
				newMember.Tel1=core.check.CheckStrInput(txtTel1.Value);//联系电话必须
				newMember.Tel2=core.check.CheckStrInput(txtTel2.Value);
				newMember.Email=core.check.CheckStrInput(txtEmail.Value);//Email必须			
				
				// A positive result counts as success and redirects, -1 shows the name-taken
				// message, and any other value shows the general failure text.
				int result=core.userinfo.Add(newMember);
				if(result > 0){
					// Passing false keeps the response from ending at once; nothing else runs
					// after this in the handler.
					Response.Redirect("sysop/index.aspx",false);//注册成功
				}
				else if(result==-1){
					lblMsg.Text="<div align='center'>该用户名已经存在，请更换一个用户名再试！</div>";
				}
				else{
					lblMsg.Text="注册失败，请重试！";
				}
			}
		}

		private void linkCheckUserName_Click(object sender, System.EventArgs e){
			string iType="1";
			string UserName=txtUserName.Value.Trim();
			switch(UserName){
				case null:
				case "":
					iType="-2";
					break;
			}
			if(iType!="-2"){
				if(core.userinfo.IsUserExist(UserName)){
					iType="-1";
				}
				else{
					iType="1";
				}
			}
			// The code becomes the type value that Msg.aspx reads: -2 shows the enter-a-name
			// message, -1 the name-taken message and 1 the name-available message.
			Response.Write("<script>window.open ('Msg.aspx?type="+iType+"', '', 'toolbar=no,location=no,status=no,menubar=no,scrollbars=no,resizable=no,width=245,height=135');</script>");
		}
	}
}
