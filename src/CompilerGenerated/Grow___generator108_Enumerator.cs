/*
 * Grows an Expando's explosion as a coroutine. Every frame it adds a fixed step, not a per-second
 * one, until the x scale reaches explosionRadius. Fade is started once on the way, and
 * ___fading423 keeps it to that one start.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Grow___generator108_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected Expando ___self_422;

		protected bool ___fading423;

		public Grow___generator108_Enumerator(Expando self_)
		{
			___self_422 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			default:
				// Grows by expansionSpeed a frame up to explosionRadius; past fadeStartSize the fade,
				// which destroys the explosion, starts once.
				Transform transform = ___self_422.transform;
				// Only x is tested. Worked example: from scale 1 with expansionSpeed 1 and radius
				// 10, it grows on nine frames, up to 10, and stops on the next one.
				if (transform.localScale.x < ___self_422.explosionRadius)
				{
					transform.localScale = transform.localScale + Vector3.one * ___self_422.expansionSpeed;
					if (!___fading423 && transform.localScale.x > ___self_422.fadeStartSize)
					{
						___fading423 = true;
						___self_422.StartCoroutine(___self_422.Fade());
					}
					result = Yield(1, null);
				}
				// Once the radius is reached, result stays false and this run ends, leaving the
				// object to the running Fade.
				break;
			}
			return result;
		}
	}
}
