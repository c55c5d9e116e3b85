/*
 * Clears the login session keys and calls API.Logout. It then sends script that moves the
 * top-level window back to the login page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using FSManager.Components;

namespace demo1
{
	/// <summary>
	/// Logout 的摘要说明。
	/// </summary>
	public class Logout : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 清除登录状态
			Session["UserName"] = null;
			// With both keys cleared, the MySpace session check fails on the next request.
			Session["UserSpaceCapacity"] = null;

			// 调用API "Logout"清除用户登录状态，并删除应用程序的磁盘缓冲文件夹
			API.Logout();

			// 转到应用程序起点网页
			Response.Write("<script>window.top.location.href='Default.aspx';</script>");
		}
	}
}
