// 替身：代替无法获得的文件管理库 FSManager.Components，只含登录与注销页调用的 API 三个成员。
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace FSManager.Components
{
	/// <summary>
	/// API 的替身：统计用户空间，并用名为 FSManager 的 Cookie 和磁盘缓冲文件夹保存文件管理器的运行环境。
	/// </summary>
	public class API
	{
		/// <summary>
		/// 得到用户空间已使用字节数，以及文件夹总数量和文件总数量
		/// </summary>
		public static long GetSpaceUsed(string userSpaceHomeDir, ref int userFolderCount, ref int userFileCount)
		{
			// 相对路径以站点根目录为起点，文件夹不存在时创建
			DirectoryInfo home = Directory.CreateDirectory(Path.Combine(HttpRuntime.AppDomainAppPath, userSpaceHomeDir));
			FileInfo[] files = home.GetFiles("*", SearchOption.AllDirectories);
			userFolderCount = home.GetDirectories("*", SearchOption.AllDirectories).Length;
			userFileCount = files.Length;
			return files.Sum(f => f.Length);
		}

		/// <summary>
		/// 为登录成功用户准备应用程序运行环境
		/// </summary>
		public static void Prepare(string userName, string userSpaceHomeDir, long userSpaceCapacity, long userSpaceUsed, int userFolderCount, int userFileCount)
		{
			HttpCookie cookie = new HttpCookie("FSManager");
			cookie["UserName"] = userName;
			cookie["UserSpaceHomeDir"] = userSpaceHomeDir;
			cookie["UserSpaceCapacity"] = userSpaceCapacity.ToString();
			cookie["UserSpaceUsed"] = userSpaceUsed.ToString();
			cookie["UserFolderCount"] = userFolderCount.ToString();
			cookie["UserFileCount"] = userFileCount.ToString();
			HttpContext.Current.Response.Cookies.Add(cookie);
			Directory.CreateDirectory(CacheDir(userName));
		}

		/// <summary>
		/// 清除用户登录状态，并删除应用程序的磁盘缓冲文件夹
		/// </summary>
		public static void Logout()
		{
			HttpCookie cookie = HttpContext.Current.Request.Cookies["FSManager"];
			if (cookie != null && !string.IsNullOrEmpty(cookie["UserName"]) && Directory.Exists(CacheDir(cookie["UserName"])))
			{
				Directory.Delete(CacheDir(cookie["UserName"]), true);
			}
			HttpContext.Current.Response.Cookies.Add(new HttpCookie("FSManager") { Expires = DateTime.Now.AddDays(-1) });
		}

		/// <summary>
		/// 用户的磁盘缓冲文件夹：站点根目录下 App_Data/Cache/用户名
		/// </summary>
		private static string CacheDir(string userName)
		{
			return Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Cache", Path.GetFileName(userName));
		}
	}
}
