// 替身：代替 Windows 上的 OleDb/Jet 4.0 数据提供程序，只含 ClassLib/User.cs 调用的成员，用 mdbtools 的 mdb-export 读取 .mdb 表。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	/// <summary>
	/// OleDbConnection 的替身：从连接字符串取出数据库文件。
	/// </summary>
	public class OleDbConnection
	{
		public string DataSource;

		public OleDbConnection(string connectionString)
		{
			DataSource = Regex.Match(connectionString, @"data source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
		}

		/// <summary>
		/// Does nothing, unlike OleDb, which opens the connection.
		/// </summary>
		public void Open()
		{
		}

		public void Close()
		{
		}
	}

	/// <summary>
	/// OleDbParameter 的替身。
	/// </summary>
	public class OleDbParameter
	{
		public string ParameterName;
		public object Value;

		public OleDbParameter(string name, object value)
		{
			ParameterName = name;
			Value = value;
		}
	}

	/// <summary>
	/// OleDbCommand 的替身：执行 "SELECT * FROM 表 [WHERE 列=@参数]"。
	/// </summary>
	public class OleDbCommand
	{
		private string sql;
		private OleDbConnection conn;
		public List<OleDbParameter> Parameters = new List<OleDbParameter>();

		public OleDbCommand(string sql, OleDbConnection conn)
		{
			this.sql = sql;
			this.conn = conn;
		}

		public OleDbDataReader ExecuteReader()
		{
			// Unlike OleDb, which hands any SQL to the provider, this reads only the FROM table
			// and one optional WHERE column=@param test, compared as text.
			Match m = Regex.Match(sql, @"FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*(@\w+))?", RegexOptions.IgnoreCase);
			ProcessStartInfo psi = new ProcessStartInfo("mdb-export", "-Q -d \"\t\" \"" + conn.DataSource + "\" " + m.Groups[1].Value);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.StandardOutputEncoding = Encoding.UTF8;
			Process p = Process.Start(psi);
			string[] lines = p.StandardOutput.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			p.WaitForExit();
			if (p.ExitCode != 0)
			{
				throw new InvalidOperationException("mdb-export 读取失败：" + sql);
			}

			// 首行是列名，其余每行一条记录；有 WHERE 时只留该列等于参数值的记录
			string[] columns = lines[0].Split('\t');
			List<string[]> rows = new List<string[]>();
			OleDbParameter param = Parameters.Find(x => x.ParameterName == m.Groups[3].Value);
			for (int i = 1; i < lines.Length; i++)
			{
				string[] row = lines[i].Split('\t');
				if (!m.Groups[2].Success || row[Array.IndexOf(columns, m.Groups[2].Value)] == Convert.ToString(param.Value))
				{
					rows.Add(row);
				}
			}
			return new OleDbDataReader(columns, rows);
		}
	}

	/// <summary>
	/// OleDbDataReader 的替身：逐条读出查询结果。
	/// </summary>
	public class OleDbDataReader
	{
		private string[] columns;
		private List<string[]> rows;
		private int current = -1;

		public OleDbDataReader(string[] columns, List<string[]> rows)
		{
			this.columns = columns;
			this.rows = rows;
		}

		public bool Read()
		{
			return ++current < rows.Count;
		}

		public object this[string name]
		{
			get
			{
				// Always a string here, unlike OleDb, which gives the column's typed value.
				return rows[current][Array.IndexOf(columns, name)];
			}
		}

		public void Close()
		{
		}
	}
}
