/*
 * Grows an ObjGrowUp from zero to the scale it had when the run began. The starting scale is
 * saved, the object collapses to zero, and a 0–1 factor then rises by growSpeed per second.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Grow___generator85_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjGrowUp ___self_323;

		protected Vector3 ___size325;

		protected float ___grown326;

		public Grow___generator85_Enumerator(ObjGrowUp self_)
		{
			___self_323 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The factor is clamped to 1, so the last step lands exactly on the saved size.
				// Worked example: growSpeed 2 with 0.1 s frames gives 0.2, 0.4, up to 1.0 over
				// about five frames.
				___grown326 = Mathf.Min(1f, ___grown326 + ___self_323.growSpeed * Time.deltaTime);
				___self_323.transform.localScale = ___size325 * ___grown326;
				if (___grown326 < 1f)
				{
					result = Yield(1, null);
				}
				break;
			default:
				// The size the object was given is the size it grows to.
				___size325 = ___self_323.transform.localScale;
				___self_323.transform.localScale = Vector3.zero;
				result = Yield(1, null);
				break;
			}
			return result;
		}
	}
}
