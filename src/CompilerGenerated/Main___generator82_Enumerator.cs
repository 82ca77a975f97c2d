/*
 * Removes an ObjDownAndDestroy in three steps: it waits waitTime seconds, runs Shrink until it
 * finishes, and then destroys the object.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Main___generator82_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjDownAndDestroy ___self_316;

		public Main___generator82_Enumerator(ObjDownAndDestroy self_)
		{
			___self_316 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Unity resumes this run only after the yielded Coroutine, here Shrink, has
				// completed.
				result = Yield(2, ___self_316.StartCoroutine(___self_316.Shrink().GetEnumerator()));
				break;
			case 2:
				// Because Destroy waits for Shrink, the object goes only once its scale has
				// reached zero.
				UnityEngine.Object.Destroy(___self_316.gameObject);
				Yield(3, null);
				break;
			case 3:
				break;
			default:
				result = Yield(1, new WaitForSeconds(___self_316.waitTime));
				break;
			}
			return result;
		}
	}
}
