/*
 * Runs SELECT * FROM Win32_ComputerSystem with the given scope and options, and copies each
 * result's Name into a new ComputerSystem in the returned list. The private setter means Name can
 * be filled only from inside this class, as GetInstances does.
 */
using System.Collections.Generic;
using System.Management;

namespace EasyWMI.ROOT.CIMV2
{
	/// <summary>
	/// One Win32_ComputerSystem instance.
	/// </summary>
	public class ComputerSystem
	{
		public string Name { get; private set; }

		public static ComputerSystemCollection GetInstances(ManagementScope scope, EnumerationOptions options)
		{
			ComputerSystemCollection CCol = new ComputerSystemCollection();
			ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
			foreach(ManagementObject o in new ManagementObjectSearcher(scope, query, options).Get())
			{
				CCol.Add(new ComputerSystem { Name = (string)o["Name"] });
			}
			return CCol;
		}

		public class ComputerSystemCollection : List<ComputerSystem>
		{
		}
	}
}
