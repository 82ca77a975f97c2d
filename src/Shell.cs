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
		using System.Diagnostics.Process process = shellp(filename, arguments);
		// The error stream is drained in the background and the output read to the end before
		// WaitForExit, so a child with large output on either stream does not stall on a full pipe.
		process.BeginErrorReadLine();
		string result = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return result;
	}

	public void Main()
	{
	}
}
