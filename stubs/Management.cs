// Stand-in for System.Management off Windows, where there is no WMI: answers
// src/'s WQL from this machine's file system and name.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class EnumerationOptions
	{
	}

	public class ManagementScope
	{
	}

	public class ObjectQuery
	{
		public ObjectQuery(string query)
		{
			QueryString = query;
		}

		public string QueryString { get; }
	}

	public class ManagementObject : Dictionary<string, object>, IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>, IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class ManagementObjectSearcher
	{
		private ObjectQuery _query;

		/// <summary>
		/// The scope and options are ignored in this stub, while the real searcher uses both.
		/// </summary>
		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query, EnumerationOptions options = null)
		{
			_query = query;
		}

		/// <summary>
		/// Answers only four query forms, from local files and the machine name, where the real Get
		/// passes any WQL to WMI.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			string q = _query.QueryString;
			ManagementObjectCollection c = new ManagementObjectCollection();
			Match m = Regex.Match(q, @"^ASSOCIATORS OF \{Win32_Directory='((?:\\.|[^\\'])*)'\} WHERE AssocClass=(\w+) ");
			string path = Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1");
			if (m.Groups[2].Value == "CIM_DirectoryContainsFile")
			{
				foreach(string f in Directory.GetFiles(path))
				{
					c.Add(new ManagementObject { ["Name"] = f, ["FileSize"] = (ulong)new FileInfo(f).Length });
				}
			}
			else if (m.Groups[2].Value == "Win32_SubDirectory")
			{
				foreach(string d in Directory.GetDirectories(path))
				{
					c.Add(new ManagementObject { ["Caption"] = d });
				}
			}
			else if (q == "SELECT * FROM Win32_LogicalDisk")
			{
				foreach(DriveInfo d in DriveInfo.GetDrives())
				{
					c.Add(new ManagementObject { ["DeviceID"] = d.Name });
				}
			}
			else if (q == "SELECT * FROM Win32_ComputerSystem")
			{
				c.Add(new ManagementObject { ["Name"] = Environment.MachineName });
			}
			else
			{
				throw new NotSupportedException(q);
			}
			return c;
		}
	}
}
