/*
 * Extension overloads that start a ___callable74 with only a callback or with nothing, passing
 * null to its two-argument BeginInvoke for whatever is left out.
 */
using Boo.Lang;

public sealed class CompilerGeneratedExtensions
{
	private CompilerGeneratedExtensions()
	{
	}

	[Extension]
	public static System.IAsyncResult BeginInvoke(CompilerGenerated.___callable74 self, System.AsyncCallback callback)
	{
		return self.BeginInvoke(callback, null);
	}

	[Extension]
	public static System.IAsyncResult BeginInvoke(CompilerGenerated.___callable74 self)
	{
		return self.BeginInvoke(null, null);
	}
}
