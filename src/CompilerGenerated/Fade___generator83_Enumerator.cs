/*
 * Fades the material of an ObjFadeAndDestroy's renderer as a coroutine. Each frame the alpha drops
 * by fadeRate per second, and once it is negative the object is destroyed and the run ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Fade___generator83_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjFadeAndDestroy ___self_313;

		public Fade___generator83_Enumerator(ObjFadeAndDestroy self_)
		{
			___self_313 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			default:
				// Fades until the alpha is below zero, then the object goes.
				Material material = ___self_313.renderer.material;
				// Worked example: with fadeRate 2 and 0.1 s frames, alpha 1 drops by 0.2 a frame,
				// so it takes about six steps to fall below zero.
				if (material.color.a >= 0)
				{
					Color color = material.color;
					color.a -= ___self_313.fadeRate * Time.deltaTime;
					material.color = color;
					result = Yield(1, null);
					break;
				}
				UnityEngine.Object.Destroy(___self_313.gameObject);
				break;
			}
			return result;
		}
	}
}
