/*
 * Page that refuses to render for visitors who have no login session.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace demo1.MySpace
{
	/// <summary>
	/// UserInfo 的摘要说明。
	/// </summary>
	public class UserInfo : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["UserName"] == null || Session["UserSpaceCapacity"] == null)
			{
				// 未登录
				Response.Write("尚未登录，请先登录！");
				// Ends the response so that only the message is sent.
				Response.End();
			}
		}
	}
}
