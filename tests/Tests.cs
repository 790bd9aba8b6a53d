/*
 * Builds a three-level temp tree, runs each check against one CWMIManager, deletes the tree and
 * exits with the failure count. Each directory holds one two-byte file f, and the deeper names
 * contain a quote and a backslash.
 */
#:project ../src/Security.csproj
using EasyWMI;

string root = Directory.CreateTempSubdirectory().FullName;
string sub = Path.Combine(root, "it's"), leaf = Path.Combine(sub, "a\\b");
Directory.CreateDirectory(leaf);
foreach (string dir in new[] { root, sub, leaf }) File.WriteAllText(Path.Combine(dir, "f"), "ab");
var manager = new CWMIManager();
var drives = new CWMIDriveManager(manager);
int passed = 0, failed = 0;
void Check(string name, Func<bool> test)
{
	bool ok;
	// A check that throws counts as a failure instead of stopping the run.
	try { ok = test(); } catch { ok = false; }
	if (ok) passed++; else { failed++; Console.WriteLine("FAIL " + name); }
}
Check("getFiles", () => drives.getFiles(root).Count == 1);
Check("getDirs", () => drives.getDirs(root).Count == 1);
// Six is three files of two bytes each, so the size must include files in nested directories, not
// only those directly in root.
Check("getDirSize", () => drives.getDirSize(root) == 6);
Check("getDrives", () => drives.getDrives().Count > 0);
Check("GetComputerSystem", () => new CWMIObjectManager(manager).GetComputerSystem().Name == Environment.MachineName);
Check("null manager", () => { try { new CWMIDriveManager(null); } catch (ArgumentNullException) { return true; } return false; });
Directory.Delete(root, true);
Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
