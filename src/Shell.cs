using System;
using System.Diagnostics;

[Serializable]
public class Shell : UnityEngine.MonoBehaviour
{
	public Shell()
	{
	}

	public static System.Diagnostics.Process shellp(string filename, string arguments)
	{
		// The caller owns the returned process and its redirected streams. With UseShellExecute
		// false, filename must name an executable.
		System.Diagnostics.Process process = new System.Diagnostics.Process();
		process.StartInfo.Arguments = arguments;
		process.StartInfo.CreateNoWindow = true;
		process.StartInfo.UseShellExecute = false;
		process.StartInfo.RedirectStandardOutput = true;
		process.StartInfo.RedirectStandardInput = true;
		process.StartInfo.RedirectStandardError = true;
		process.StartInfo.FileName = filename;
		process.Start();
		return process;
	}

	public static string shell(string filename, string arguments)
	{
		System.Diagnostics.Process process = shellp(filename, arguments);
		// Reading to the end before WaitForExit keeps a child with large output from stalling on a
		// full pipe.
		string result = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return result;
	}

	public void Main()
	{
	}
}
