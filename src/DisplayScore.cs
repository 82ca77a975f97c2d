/*
 * Holds eight GUI text slots for a score breakdown. Awake restores normal time scale in case an
 * earlier scene left time paused or scaled, and Start returns a generated coroutine object.
 */
using System;
using UnityEngine;

[Serializable()]
public class DisplayScore : UnityEngine.MonoBehaviour {

	public UnityEngine.GUIText TurretsFoughtTxt;
	public UnityEngine.GUIText TurretsDestroyedTxt;
	public UnityEngine.GUIText TimeLastedTxt;
	public UnityEngine.GUIText GameScoreTxt;
	public UnityEngine.GUIText LastStandingTxt;
	public UnityEngine.GUIText TurretsKilledTxt;
	public UnityEngine.GUIText PlusTimeTakenTxt;
	public UnityEngine.GUIText FinalScoreTxt;
	
	public DisplayScore() {
	}

	public virtual void Awake()
	{
		if ( !(Time.timeScale==1f) )
		{
			Time.timeScale = 1f;
		}
		
	}

	public virtual CompilerGenerated.Start___generator102 Start()
	{
		return new CompilerGenerated.Start___generator102(this);
	}

	public virtual void Main()
	{
	}

}
