/*
 * Prints the DeviceID of each drive object getDrives returns, then the byte size of the directory
 * named by args[0].
 */
#:project ../src/Security.csproj
using System.Management;
using EasyWMI;

var drives = new CWMIDriveManager(new CWMIManager());
foreach (ManagementObject d in drives.getDrives())
{
	Console.WriteLine(d["DeviceID"]);
}
Console.WriteLine(args[0] + ": " + drives.getDirSize(args[0]) + " bytes");
