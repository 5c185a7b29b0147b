using System.IO;

public class cFile
{
	public static void path_EnsureExists(string pathIn)
	{
		if (!string.IsNullOrEmpty(pathIn) && !Directory.Exists(pathIn)) Directory.CreateDirectory(pathIn);
	}
	//rename (move) a file; does nothing when the source is absent
	public static void path_Raname(string fromIn, string toIn)
	{
		if (File.Exists(fromIn)) File.Move(fromIn, toIn);
	}
	//readers and writers are opened with using blocks, which close them; nothing stays open here on desktop
	public static void closeFile()
	{
	}
}
