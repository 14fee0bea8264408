/*
 * Locates and prepares shared and per-user data folders, copies seed files into them once, copies
 * folder trees, and widens access rights. The two directory properties return base paths ending in
 * a backslash, and the create methods append relative names to them. After a copy,
 * SetFileAttributes gives full control to the accounts already named in the file's inherited
 * rules. A separate check refuses project folders under Program Files or the system folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

class ApplicationDataAndAccesInSystem
{
	internal static void SetFileAttributes(string plik)
	{
		if (!File.Exists(plik)) return;

		Version wersja = Environment.OSVersion.Version;
		if (wersja.Major < 6) return; //to jest na wypadek gdy to nie jest windows vista lub nowsze
		FileSecurity security = File.GetAccessControl(plik);
		// Only inherited rules are read, not explicit ones, and identities are resolved to account
		// names so each can go straight into the FileSystemAccessRule constructor.
		AuthorizationRuleCollection col = security.GetAccessRules(false, true, System.Type.GetType("System.Security.Principal.NTAccount"));
		foreach (AuthorizationRule ar in col)
		{
			string account = ar.IdentityReference.Value.ToString();
			// Each account found gets an extra Allow rule for FullControl, but nothing changes on
			// disk until the security object is written back.
			security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
		}
		File.SetAccessControl(plik, security);
	}
	internal static void SetDirectoryAttributes(string directory)
	{
		if (!Directory.Exists(directory)) return;
		Version wersja = Environment.OSVersion.Version;
		if (wersja.Major < 6) return; //to jest na wypadek gdy to nie jest windows vista lub nowsze
		DirectorySecurity security = Directory.GetAccessControl(directory);
		AuthorizationRuleCollection col = security.GetAccessRules(false, true, System.Type.GetType("System.Security.Principal.NTAccount"));
		foreach (AuthorizationRule ar in col)
		{
			string account = ar.IdentityReference.Value.ToString();
			security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
		}
		Directory.SetAccessControl(directory, security);
	}

	internal static string CurrentPublicDataDirectory
	{
		get
		{
			// CommonAppDataPath ends in a version folder, so stepping up one level gives a
			// location shared across versions. The trailing backslash lets callers append names
			// directly.
			string x = Path.GetFullPath(Application.CommonAppDataPath+"\\..\\");
			if (!x.EndsWith("\\")) x += "\\";
			return x;
		}
	}

	internal static string CreatePublicDirectory(string DirectoryName)
	{
		string path_file = null;
		// The full path, with no trailing backslash, is returned whether the folder was just
		// created or already existed.
		if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
		{
			Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
			path_file = CurrentPublicDataDirectory + DirectoryName;
		}
		else path_file=CurrentPublicDataDirectory + DirectoryName;
		return path_file;
	}
	public static void CopyFolderRecursively(string sourceFolder, string destFolder)
	{
		if (!Directory.Exists(destFolder))
			Directory.CreateDirectory(destFolder);
		string[] files = Directory.GetFiles(sourceFolder);
		foreach (string file in files)
		{
			string name = Path.GetFileName(file);
			string dest = Path.Combine(destFolder, name);
			// File.Copy without overwrite throws if the destination already holds a file of that
			// name, which stops the rest of the copy.
			File.Copy(file, dest);
		}
		string[] folders = Directory.GetDirectories(sourceFolder);
		foreach (string folder in folders)
		{
			string name = Path.GetFileName(folder);
			string dest = Path.Combine(destFolder, name);
			CopyFolderRecursively(folder, dest);

		}

	}
	
	internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
	{
		string destinationFolder = CurrentPublicDataDirectory;
		// destinationFile is relative to the public directory and may include subfolders. Nothing
		// is copied if it already exists or the source is missing, and the public directory, not
		// the file path, is returned either way.
		if (!File.Exists(destinationFolder + destinationFile))
		{
			if (File.Exists(sourceFile))
			{
				if (!Directory.Exists(Path.GetDirectoryName(destinationFolder + destinationFile)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(destinationFolder + destinationFile));
					SetFileAttributes(Path.GetDirectoryName(destinationFolder + destinationFile));
				}
				File.Copy(sourceFile, destinationFolder + destinationFile);
				SetFileAttributes(destinationFolder + destinationFile);
			}
		}
		return CurrentPublicDataDirectory;
	}

	internal static string CurrentUserDataDirectory
	{
		get
		{
			// Same step-up as the public directory, starting from the per-user local data path.
			string x = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");
			if (!x.EndsWith("\\")) x += "\\";
			return x;
		}
	}

	internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
	{
		string destinationFolder = CurrentUserDataDirectory;
		// Missing subfolders in destinationFile are not created here, so they must already exist.
		if (!File.Exists(destinationFolder + destinationFile))
		{
			if (File.Exists(sourceFile))
			{
				File.Copy(sourceFile, destinationFolder + destinationFile);
				SetFileAttributes(destinationFolder + destinationFile);
			}
		}
		return CurrentUserDataDirectory;
	}
	internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
	{
		if (string.IsNullOrEmpty(userDirectory)) return false;

		string s_dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		// A plain case-sensitive prefix match, so only paths spelled with the same leading text as
		// the Program Files folder are refused.
		if (userDirectory.StartsWith(s_dir)) return false;

		s_dir = Environment.GetFolderPath(Environment.SpecialFolder.System);
		if (userDirectory.StartsWith(s_dir)) return false;

		return true;
	}

}
