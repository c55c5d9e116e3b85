/*
 * Data holder for one user's name, password, home directory and space capacity, filled by
 * GetUserInfo; each property reads or writes its field with no checks.
 */
namespace demo1.ClassLib
{
	/// <summary>
	/// UserInfo 的摘要说明。
	/// </summary>
	public class UserInfo
	{
		private string userName;
		private string password;
		private string userSpaceHomeDir;
		private long userSpaceCapacity;
	
		public string UserName
		{
			get 
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}

		public string Password
		{
			get 
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public string UserSpaceHomeDir
		{
			get 
			{
				return userSpaceHomeDir;
			}
			set
			{
				userSpaceHomeDir = value;
			}
		}

		public long UserSpaceCapacity
		{
			get 
			{
				return userSpaceCapacity;
			}
			set
			{
				userSpaceCapacity = value;
			}
		}
	}
}
