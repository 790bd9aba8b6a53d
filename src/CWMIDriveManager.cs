/*
 * Runs WMI queries through a supplied CWMIManager to list logical disks, list a directory's files
 * and subdirectories, and total a directory's size. The directory queries build ASSOCIATORS OF WQL
 * around a path, so callers must pass paths with backslashes already doubled. getDirSize sums file
 * sizes, then recurses into each subdirectory.
 */
using System;
using System.Management;

namespace EasyWMI
{
	public class CWMIDriveManager
	{
		private CWMIManager _manager;
		public  CWMIDriveManager(CWMIManager manager)
		{
			if (manager == null)
			{
				throw new ArgumentNullException("manager","CWMIManager is null!");
			}
			
			_manager = manager;
		}
		
		~CWMIDriveManager()
		{
			_manager = null;
		}

		private static string EscapeQuotes(string value)
		{
			// Escapes single quotes so the path cannot end the WQL string literal early; null is
			// returned unchanged.
			return value == null ? value : value.Replace("'", "\\'");
		}

		public ManagementObjectCollection getFiles(string DirectoryName)
		{
			return _manager.ExecWQL_ASSOCIATORS("ASSOCIATORS OF {Win32_Directory='"+EscapeQuotes(DirectoryName)+"'} WHERE AssocClass=CIM_DirectoryContainsFile ResultClass=CIM_DataFile ResultRole=PartComponent Role=GroupComponent");
		}
		
		public ManagementObjectCollection getDirs(string ParentDirectory)
		{
			return _manager.ExecWQL_ASSOCIATORS("ASSOCIATORS OF {Win32_Directory='"+EscapeQuotes(ParentDirectory)+"'} WHERE AssocClass=Win32_SubDirectory ResultRole=PartComponent");
		}
		
		public ManagementObjectCollection getDrives()
		{
			return _manager.ExecWQL_SELECT("SELECT * FROM Win32_LogicalDisk");
		}
		
		public UInt64 getDirSize(string DirectoryName)
		{
			UInt64 Total = 0;
			using ManagementObjectCollection FilesCol = getFiles(DirectoryName);
			foreach(ManagementObject o in FilesCol)
			{
				// A missing FileSize converts to 0 rather than throwing.
				Total+= Convert.ToUInt64(o["FileSize"]);
				o.Dispose();
			}
			
			using ManagementObjectCollection DirsCol = getDirs(DirectoryName);
			foreach(ManagementObject d in DirsCol)
			{
				// Caption holds single backslashes, which WQL literals treat as escapes, so C:\a\b
				// is passed on as C:\\a\\b.
				Total+=getDirSize(Convert.ToString(d["Caption"]).Replace("\\", "\\\\"));
				d.Dispose();
			}
			return Total;
		}
	}
}
