/*
 * Shows a loading message in the assigned GUI text, then runs the coroutine returned by
 * GettingScores; WhichScores returns the fixed score request address.
 */
using System;

[Serializable()]
public class DisplayHighScores : UnityEngine.MonoBehaviour {

	public UnityEngine.GUIText HighScores;
	
	public DisplayHighScores() {
	}

	public virtual void Start()
	{
		HighScores.text = "Loading Scores...";
		StartCoroutine( GettingScores().GetEnumerator() );
	}

	public virtual CompilerGenerated.GettingScores___generator101 GettingScores()
	{
		return new CompilerGenerated.GettingScores___generator101(this);
	}

	public virtual string WhichScores()
	{
		return ("http://scores.example/turretwars/get_score_12.asp?live=0");
	}

	public virtual void Main()
	{
	}

}
