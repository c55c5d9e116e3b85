/*
 * Looks up a user in the Access file db.mdb through OleDb and checks a login against it.
 * CheckUserNameAndPassword relies on GetUserInfo, which copies the first matching row into a
 * UserInfo.
 */
using System;
using System.Data.OleDb;
using System.Web;

namespace demo1.ClassLib
{
	/// <summary>
	/// User 的摘要说明。
	/// </summary>
	public class User
	{
		/// <summary>
		/// 检查用户名和密码
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static bool CheckUserNameAndPassword(string userName, string password)
		{
			UserInfo userInfo = GetUserInfo(userName);
			// If no row matched, both fields are still null, so any non-null input returns false;
			// string == compares exact characters, so case matters.
			if (userName == userInfo.UserName && password == userInfo.Password)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 得到用户信息
		/// </summary>
		/// <param name="userName"></param>
		/// <returns></returns>
		public static UserInfo GetUserInfo(string userName)
		{
			UserInfo userInfo = new UserInfo();

			// The file path is resolved through the current request, so this works only while an
			// HttpContext exists.
			string connectionString = @"Provider=microsoft.jet.oledb.4.0;data source=" + HttpContext.Current.Server.MapPath(@"db.mdb");
			string sql = @"SELECT * FROM Users WHERE UserName=@UserName";

			OleDbConnection conn = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.Add(new OleDbParameter("@UserName", userName));

			OleDbDataReader dr = null;
			try
			{
				conn.Open();
				dr = cmd.ExecuteReader();
				// Only the first matching row is read; with no match the caller gets an object
				// with default values.
				if (dr.Read())
				{
					userInfo.UserName = dr["UserName"].ToString();
					userInfo.Password = dr["Password"].ToString();
					userInfo.UserSpaceHomeDir = dr["UserSpaceHomeDir"].ToString();
					userInfo.UserSpaceCapacity = Convert.ToInt64(dr["UserSpaceCapacity"]);
				}
			}
			finally
			{
				// 出错时也要关闭读取器和连接，免得连接一直占着数据库文件
				if (dr != null)
				{
					dr.Close();
				}
				conn.Close();
			}

			return userInfo;
		}
	}
}
