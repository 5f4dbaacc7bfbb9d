/*
 * Shows one rent or sale listing from the RentSell table, chosen by the integer ID in the query
 * string; global.asax rewrites house{ID}.aspx to this page. Page_Load is attached to Load in
 * OnInit and does its work only on the first request. It checks the ID, reads one row through
 * core.myDb, and fills the labels and the protected strings the markup reads. It takes contact
 * details from either the site configuration or the listing, flags an expired listing and then
 * counts a hit. Each failure writes a message to lblMsg and stops filling the page without
 * counting a hit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;//导入命名空间，用于连接sql数据库
using core;
using System.Configuration;

namespace telbevex
{
	/// <summary>
	/// detail 的后台办理类
	/// </summary>
	public class detail : System.Web.UI.Page
	{
		/// <summary>
		/// 页面初始化变量
		/// </summary>
		protected string WebTitle,KeyWords,Description,WebName;
		/// <summary>
		/// 设置从页面中读取到的错误信息
		/// </summary>
		protected System.Web.UI.WebControls.Label lblMsg;
		
	
		/// <summary>
		/// 设置标题名称
		/// </summary>
		protected System.Web.UI.WebControls.Label lblId,lblType,lblArea,lblAddr,lblHouseType,lblFYHX,lblDirection,lblFloor,lblZXQK,lblSquare,lblPriceType,lblPrice,lblJCSS,lblPTSS,lblJTQK,lblOther,lblLinkMan,lblEmail,lblTel1,lblTel2,lblExpire,lblAddTime;
		
		/// <summary>
		/// Protected so the .aspx markup, which derives from this class, can read them; they stay
		/// null when the ID or the record is missing.
		/// </summary>
		protected string strInfoType,strTS,strArea,strFYHX;
		
		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// These defaults stay on the error paths; a found record replaces WebTitle with its
			// address plus the same setting.
			WebTitle=System.Configuration.ConfigurationSettings.AppSettings["Dex_WebTitle"];
			KeyWords=System.Configuration.ConfigurationSettings.AppSettings["Dex_KeyWords"];
			Description=System.Configuration.ConfigurationSettings.AppSettings["Dex_Description"];
			// On a postback nothing is reloaded and no hit is counted.
			if (!this.Page.IsPostBack)
			//如果当前页不是被提交执行，那么就执行进行如下操作
			{
				//从Url中获取ID号
				string strId=Request.QueryString["ID"];
				switch(strId)
				{
					//如果获取到的ID字段中没有值，那么就会执行下面的语句
					//错误提示
					case null:
						// Only an absent ID parameter lands here; an empty value is not null and
						// goes on to the IsInt check.
						lblMsg.Text="错误，参数 没有找到当前记录！";
						break;
					//否则的话就执行下面的语句
					default:
						//判断获取到的ID是否为整数
						if (!core.Url.IsInt(strId))
						//如果获取到的ID不是整数，那么执行下面语句
						{
							//给出ID不是整数的提示
							lblMsg.Text="输入参数不对!";
						}
						//否则的话执行下面的语句
						else
						{
							//连接数据库的sql语句
							string strSql="SELECT Type ,Area_ID ,Ht_ID ,IsAgency ,Addr ,Square ,Price ,Direction ,floor1 ,floor2 ,FYHX ,ZXQK ,JCSS ,PTSS ,JTQK ,Other ,LinkMan ,Tel1 ,Tel2 ,Email ,Expire ,IpAddr,AddTime FROM RentSell WHERE ID="+int.Parse(strId);
							//把查出的数据赋值给dr
							DataRow dr=core.myDb.ExecuteDataRow(strSql);
							//用dr做为判断条件
							switch(dr)
							{
								//如果dr为空那么就执行下面的语句块
								case null:
									//赋值告知用户数据不存在
									lblMsg.Text="错误，没有找到当前记录！";
									// return leaves Page_Load, so the hit count at the end of the
									// outer else is not reached for a missing record.
									return;
								//如果dr不为空那么就执行下面的语句块
								default:
								{
									string strForm;
									//查看Type的值为1为出租否则为出售
									if (dr["Type"].ToString()=="1")
									{
										// Type "1" means rent; any other value, including the
										// empty string a null column gives, falls to the sale
										// branch.
										strInfoType="出租";

										strForm="出租信息";
										lblPriceType.Text="租价:";
										// Rent prices get the unit 元 and sale prices below get 万元,
										// with the stored number shown unchanged.
										lblPrice.Text=dr["Price"].ToString()+"元";
										strTS="ID号为"+strId+"的出租信息";
										
										// The address is HTML-encoded before the Dex_WebTitle
										// setting is appended to it.
										WebTitle=Server.HtmlEncode(dr["Addr"].ToString())+System.Configuration.ConfigurationSettings.AppSettings["Dex_WebTitle"];
									}
									else
									{
										strInfoType="出售";

										strForm="出售信息";
										lblPriceType.Text="售价:";
										lblPrice.Text=dr["Price"].ToString()+"万元";
										strTS="ID号为"+strId+"的出售信息";
										
										WebTitle=Server.HtmlEncode(dr["Addr"].ToString())+System.Configuration.ConfigurationSettings.AppSettings["Dex_WebTitle"];
									}
									lblType.Text=strForm;

									// Area_ID is converted through its string form, and the name
									// core.sell returns is used for both strArea and lblArea.
									strArea=core.sell.GetAreaName(System.Convert.ToInt32(dr["Area_ID"].ToString()));
									
									strFYHX= Server.HtmlEncode(dr["FYHX"].ToString());

									lblArea.Text=strArea;
									//查询出ID
									lblId.Text=strId;
									
									//查询出地址
									
									lblAddr.Text=Server.HtmlEncode(dr["Addr"].ToString());
									lblHouseType.Text=core.sell.GetHouseTypeByID(System.Convert.ToInt32(dr["Ht_ID"]));
									lblFYHX.Text=strFYHX;
									lblDirection.Text=Server.HtmlEncode(dr["Direction"].ToString());
									// Joins the two floor columns with a slash, so 3 and 6 show as
									// 3/6.
									lblFloor.Text=Server.HtmlEncode(dr["floor1"].ToString()+"/"+dr["floor2"].ToString());
									
									lblSquare.Text=dr["Square"].ToString();
									

									// webtype 1 shows the site's own contact details, written
									// without encoding; any other value shows the listing's own
									// details, HTML-encoded.
									DataRow drWebConfig=core.config.GetWebConfigInfo();
									if (drWebConfig!=null)
									{
										//根据公司性质来获取联系方式信息，如果公司属于个人
										if (System.Convert.ToInt32(drWebConfig["webtype"])==1)
										{
											lblLinkMan.Text=drWebConfig["weblinkman"].ToString();
											lblEmail.Text=drWebConfig["webemail"].ToString();
											lblTel1.Text=drWebConfig["webtel1"].ToString();
											lblTel2.Text=drWebConfig["webtel2"].ToString();
										}

										else
										{
											lblLinkMan.Text=Server.HtmlEncode(dr["LinkMan"].ToString());
											lblEmail.Text=Server.HtmlEncode(dr["Email"].ToString());
											lblTel1.Text=Server.HtmlEncode(dr["Tel1"].ToString());
											lblTel2.Text=Server.HtmlEncode(dr["Tel2"].ToString());
										}

									}
									else
									{
										// Without the configuration row the page stops here, after
										// the listing fields are filled, and counts no hit.
										lblMsg.Text="系统初始化失败！";
										return;
									}
									///选取附属设施
									if (dr["JCSS"].ToString()!=null && dr["JCSS"].ToString()!="") 
										lblJCSS.Text=Server.HtmlEncode(dr["JCSS"].ToString());
									else 
										lblJCSS.Text="&nbsp;";

									//选取屋内附属设施
									if (dr["PTSS"].ToString()!=null && dr["PTSS"].ToString()!="") 
										lblPTSS.Text=Server.HtmlEncode(dr["PTSS"].ToString());
									else 
										lblPTSS.Text="&nbsp;";
									//选取配套设施
									if (dr["JTQK"].ToString()!=null && dr["JTQK"].ToString()!="") 
										lblJTQK.Text=Server.HtmlEncode(dr["JTQK"].ToString());
									else 
										lblJTQK.Text="&nbsp;";

									lblOther.Text=Server.HtmlEncode(dr["Other"].ToString());
									// Expire is a number of days counted from AddTime, and a
									// non-integer value makes int.Parse throw.
									int expire=int.Parse(dr["Expire"].ToString());
									DateTime AddTime=DateTime.Parse(dr["AddTime"].ToString());
									string expires=dr["Expire"].ToString()+"天";
																	
									// The listing is expired once the current time passes AddTime
									// plus Expire days: one added 10 days ago with Expire 7 is
									// marked, and with Expire 30 it is not.
									if (DateTime.Now>AddTime.AddDays(expire))
									{
										// The marker is raw markup appended to the label text, so
										// it renders as red text.
										expires=expires+"<font color='red'>(已过期)</font>";
									}

									lblExpire.Text=expires;

									// Only the date part of AddTime is shown, in the server
									// culture's short format.
									lblAddTime.Text=AddTime.ToShortDateString();
									
									// break, unlike the returns above, leads on to the hit count,
									// so a hit is recorded only when every field was filled.
									break;
								}
							
							}
							//增加点击次数
							core.rentSell.Hits(int.Parse(strId));
						}
						break;
				}
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so that Page_Load is subscribed to Load
		/// before that event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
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
