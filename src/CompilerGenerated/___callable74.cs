namespace CompilerGenerated
{
	/// <summary>
	/// A parameterless callable, as the script compiler declares one for CompilerGeneratedExtensions.
	/// </summary>
	public delegate void ___callable74();
}
