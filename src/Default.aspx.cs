/*
 * Login page that checks the entered credentials, measures the user's space usage and passes it to
 * API.Prepare. It then stores the login in session and redirects to MySpace.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using demo1.ClassLib;
using FSManager.Components;

namespace demo1
{
	/// <summary>
	/// _Default 的摘要说明。
	/// </summary>
	public class _Default : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.Button btnLogin;
		protected System.Web.UI.WebControls.Label lblResult;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected void btnLogin_Click(object sender, System.EventArgs e)
		{
			// 获取用户登录信息
			string userName = txtUserName.Text.Trim();
			string password = txtPassword.Text.Trim();

			// Both fields must be non-empty after trimming; a blank field shows the same message
			// as a wrong password.
			if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
			{
				if (ClassLib.User.CheckUserNameAndPassword(userName, password))
				{
					// 判断输入的用户名和密码正确

					// 截取用户信息
					UserInfo userInfo = ClassLib.User.GetUserInfo(userName);
					long userSpaceCapacity = userInfo.UserSpaceCapacity;  // 用户空间容量
					string userSpaceHomeDir = userInfo.UserSpaceHomeDir;  // 用户空间起始目录

					long userSpaceUsed = 0;  // 用户空间已使用字节数
					int userFolderCount = 0;  // 用户文件夹数量
					int userFileCount = 0;  // 用户文件数量

					// 调用API "GetSpaceUsed"得到用户空间已使用字节数，以及用户文件夹总数量和文件总数量
					userSpaceUsed = API.GetSpaceUsed(userSpaceHomeDir, ref userFolderCount, ref userFileCount);

					// 调用API "Prepare"，为登录成功用户(准用户)准备应用程序运行环境
					API.Prepare(userName, userSpaceHomeDir, userSpaceCapacity, userSpaceUsed, userFolderCount, userFileCount);
					
					// 保存登录状态
					Session["UserName"] = userName;
					// MySpace pages accept a login only when both of these keys are set, so they
					// must be written before the redirect ends the request.
					Session["UserSpaceCapacity"] = userSpaceCapacity;
					
					// 登录成功，转到我的网盘
					Response.Redirect("MySpace/Default.aspx", true);
				}
				else
				{
					// 用户名或密码错误
					lblResult.Text = "<font color='red'>用户名或密码错误！</font>";
				}
			}
			else
			{
				// 用户名或密码错误
				lblResult.Text = "<font color='red'>用户名或密码错误！</font>";
			}
		}
	}
}
