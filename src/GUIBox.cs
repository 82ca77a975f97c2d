/*
 * Lays out a nine-piece frame from children named Top, Bottom, Left, Right, the four corners and
 * optionally Center, spanning width rightward and height downward from this object's origin.
 * Update finds the pieces once, then snaps or eases the size toward its targets and repositions
 * every piece. With instantiateContent set, one contentPrefab copy is parented at the box centre
 * once growTime has passed.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GUIBox : MonoBehaviour
{
	/// <summary>
	/// Looked up and used only when useCenter is set.
	/// </summary>
	private GameObject center;

	private GameObject top;

	private GameObject bottom;

	private GameObject right;

	private GameObject left;

	private GameObject topLeft;

	private GameObject topRight;

	private GameObject bottomRight;

	private GameObject bottomLeft;

	private float width = 0;

	private float height = 0;

	/// <summary>
	/// Lerp factor, raised by deltaTime ÷ growTime per growing frame and never reset.
	/// </summary>
	private float timer = 0;

	/// <summary>
	/// Seconds since the first Update, compared with growTime to decide when to spawn content.
	/// </summary>
	private float timerToGrown = 0;

	/// <summary>
	/// Set once the content exists, so at most one copy is made.
	/// </summary>
	private bool grown = false;

	/// <summary>
	/// Set after the first lookup so GameObject.Find runs only once.
	/// </summary>
	private bool names = false;

	public bool useCenter = false;

	public bool grow = false;

	public float growTime = 0;

	public float targetHeight = 0;

	public float targetWidth = 0;

	public bool instantiateContent = false;

	public GameObject contentPrefab;

	public GUIBox()
	{
		width = 0f;
		height = 0f;
		timer = 0f;
		timerToGrown = 0f;
		grown = false;
		names = false;
		useCenter = false;
		grow = false;
		growTime = 0f;
		targetHeight = 0f;
		targetWidth = 0f;
		instantiateContent = false;
	}

	public void Update()
	{
		timerToGrown += UnityEngine.Time.deltaTime;
		if (timerToGrown >= growTime && !grown && instantiateContent)
		{
			object content = UnityEngine.Object.Instantiate(contentPrefab, this.transform.position, this.transform.rotation);
			object transform2 = RuntimeServices.GetProperty(content, "transform");
			RuntimeServices.SetProperty(transform2, "parent", this.transform);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1] { new UnityRuntimeServices.MemberValueTypeChange(content, "transform", transform2) });
			// Centre of the box at this moment, possibly mid-growth: width 6, height 4 gives (3,
			// -2, 0).
			UnityEngine.Vector3 vector = new UnityEngine.Vector3(width / 2f, height * -1 / 2, 0f);
			object transform3 = RuntimeServices.GetProperty(content, "transform");
			RuntimeServices.SetProperty(transform3, "localPosition", vector);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1] { new UnityRuntimeServices.MemberValueTypeChange(content, "transform", transform3) });
			grown = true;
		}
		// Find only sees active objects; a missing piece leaves its field null and the layout
		// below then throws.
		if (!names)
		{
			if (useCenter)
			{
				center = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Center"));
			}
			top = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Top"));
			bottom = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Bottom"));
			left = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Left"));
			right = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Right"));
			topLeft = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Top Left"));
			topRight = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Top Right"));
			bottomRight = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Bottom Right"));
			bottomLeft = UnityEngine.GameObject.Find(RuntimeServices.op_Addition(name, "/Bottom Left"));
			names = true;
		}
		// Exact float comparison: once the size equals the targets the pieces are left alone until
		// a target changes.
		if (!(width == targetWidth) || !(height == targetHeight))
		{
			if (grow)
			{
				// Each frame covers fraction timer of the remaining gap; with growTime 1 and 0.1 s
				// frames that is 0%, 10%, 20%… of what is left, and the target is hit exactly once
				// timer reaches 1, as Lerp clamps it.
				width = UnityEngine.Mathf.Lerp(width, targetWidth, timer);
				height = UnityEngine.Mathf.Lerp(height, targetHeight, timer);
				// Because timer is never reset, a target change after a finished grow is reached
				// in one frame.
				timer += UnityEngine.Time.deltaTime / growTime;
			}
			else
			{
				width = targetWidth;
				height = targetHeight;
			}
			if (useCenter)
			{
				center.transform.localPosition = new UnityEngine.Vector3(width / 2f, height * -1 / 2, 0f);
			}
			if (useCenter)
			{
				// localScale is a struct copy, so the changed vector has to be assigned back.
				UnityEngine.Vector3 centerScale = center.transform.localScale;
				centerScale.x = width - 1;
				center.transform.localScale = centerScale;
			}
			if (useCenter)
			{
				UnityEngine.Vector3 centerScale = center.transform.localScale;
				centerScale.y = height - 1;
				center.transform.localScale = centerScale;
			}
			// Origin is the top-left corner and y runs negative downward; width 6, height 4 puts
			// corners at (0,0), (6,0), (0,-4) and (6,-4).
			topLeft.transform.localPosition = UnityEngine.Vector3.zero;
			topRight.transform.localPosition = new UnityEngine.Vector3(width, 0f, 0f);
			bottomLeft.transform.localPosition = new UnityEngine.Vector3(0f, height * -1, 0f);
			bottomRight.transform.localPosition = new UnityEngine.Vector3(width, height * -1, 0f);
			top.transform.localPosition = new UnityEngine.Vector3(width / 2f, 0f, 0f);
			UnityEngine.Vector3 topScale = top.transform.localScale;
			// Edges get length minus one; centred at 3 with scale 5 for width 6, a piece one unit
			// long at scale 1 spans 0.5 to 5.5, leaving half a unit at each end.
			topScale.x = width - 1;
			top.transform.localScale = topScale;
			bottom.transform.localPosition = new UnityEngine.Vector3(width / 2f, height * -1, 0f);
			UnityEngine.Vector3 bottomScale = bottom.transform.localScale;
			bottomScale.x = width - 1;
			bottom.transform.localScale = bottomScale;
			left.transform.localPosition = new UnityEngine.Vector3(0f, height * -1 / 2, 0f);
			UnityEngine.Vector3 leftScale = left.transform.localScale;
			leftScale.y = height - 1;
			left.transform.localScale = leftScale;
			right.transform.localPosition = new UnityEngine.Vector3(width, height * -1 / 2, 0f);
			UnityEngine.Vector3 rightScale = right.transform.localScale;
			rightScale.y = height - 1;
			right.transform.localScale = rightScale;
		}
	}

	public void Main()
	{
	}
}
