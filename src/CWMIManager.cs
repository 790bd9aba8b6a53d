/*
 * Both methods wrap the query text in an ObjectQuery and run it on the one shared Scope, so they
 * behave the same; the method name only marks which WQL form a caller passes.
 */
using System.Management;

namespace EasyWMI
{
	/// <summary>
	/// Runs WQL queries against this machine's root\cimv2.
	/// </summary>
	public class CWMIManager
	{
		public ManagementScope Scope { get; } = new ManagementScope();

		public ManagementObjectCollection ExecWQL_SELECT(string query)
		{
			return new ManagementObjectSearcher(Scope, new ObjectQuery(query)).Get();
		}

		public ManagementObjectCollection ExecWQL_ASSOCIATORS(string query)
		{
			return new ManagementObjectSearcher(Scope, new ObjectQuery(query)).Get();
		}
	}
}
