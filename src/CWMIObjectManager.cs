/*
 * Builds a strongly typed ComputerSystem from WMI instances read under the manager's scope.
 */
using System;
using System.Management;
using EasyWMI.ROOT.CIMV2;

namespace EasyWMI
{
	public class CWMIObjectManager
	{	
		private CWMIManager _manager;
		public  CWMIObjectManager(CWMIManager manager)
		{
			if (manager == null)
			{
				throw new ArgumentNullException("manager","CWMIManager is null!");
			}
			_manager = manager;
		}
		~CWMIObjectManager()
		{
			_manager = null;
		}
		public ComputerSystem GetComputerSystem()
		{
			ComputerSystem.ComputerSystemCollection CCol = ComputerSystem.GetInstances(_manager.Scope,new EnumerationOptions());
			ComputerSystem retVal=null;
			// Keeps whichever instance is enumerated last; returns null when none are found.
			foreach(ComputerSystem C in CCol)
			{
				retVal = C;
			}
			return retVal;
		}
		
		
	}
}
