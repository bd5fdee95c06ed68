// Stands in for Easy Save 2's ES2 class: whole save files under Application.persistentDataPath.
using System.IO;

public static class ES2
{
	/// <summary>True when the save file is there (whether or not it will load).</summary>
	public static bool Exists(string path)
	{
		return File.Exists(ES2File.FullPath(path));
	}

	/// <summary>Removes the save file; a missing one is no error.</summary>
	public static void Delete(string path)
	{
		string full = ES2File.FullPath(path);
		if (File.Exists(full)) File.Delete(full);
	}
}
