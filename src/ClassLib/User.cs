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

			string connectionString = @"Provider=microsoft.jet.oledb.4.0;data source=" + HttpContext.Current.Server.MapPath(@"db.mdb");
			string sql = @"SELECT * FROM Users WHERE UserName=@UserName";

			OleDbConnection conn = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql, conn);
			cmd.Parameters.Add(new OleDbParameter("@UserName", userName));

			conn.Open();
			OleDbDataReader dr = cmd.ExecuteReader();
			if (dr.Read())
			{
				userInfo.UserName = dr["UserName"].ToString();
				userInfo.Password = dr["Password"].ToString();
				userInfo.UserSpaceHomeDir = dr["UserSpaceHomeDir"].ToString();
				userInfo.UserSpaceCapacity = Convert.ToInt64(dr["UserSpaceCapacity"]);
			}
			dr.Close();
			conn.Close();

			return userInfo;
		}
	}
}
