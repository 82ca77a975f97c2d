/*
 * Shrinks and sinks an ObjDownAndDestroy. It saves the starting scale, then each frame lowers a
 * 0–1 factor by shrinkSpeed per second and moves the object down by sinkSpeed per second. The run
 * ends once the factor is zero.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Shrink___generator81_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjDownAndDestroy ___self_308;

		protected Vector3 ___size310;

		protected float ___left311;

		public Shrink___generator81_Enumerator(ObjDownAndDestroy self_)
		{
			___self_308 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				Transform transform = ___self_308.transform;
				// Max stops the factor going below zero, so the scale ends at exactly zero. Worked
				// example: shrinkSpeed 1 with 0.25 s frames gives 0.75, 0.5, 0.25, 0.
				___left311 = Mathf.Max(0f, ___left311 - ___self_308.shrinkSpeed * Time.deltaTime);
				transform.localScale = ___size310 * ___left311;
				// The sinking is along world down and keeps going on every frame until the factor
				// reaches zero.
				transform.position = transform.position - Vector3.up * (___self_308.sinkSpeed * Time.deltaTime);
				if (___left311 > 0f)
				{
					result = Yield(1, null);
				}
				break;
			default:
				___size310 = ___self_308.transform.localScale;
				___left311 = 1f;
				result = Yield(1, null);
				break;
			}
			return result;
		}
	}
}
