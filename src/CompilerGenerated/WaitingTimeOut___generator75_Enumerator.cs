/*
 * Waits t seconds, then loads the scene named by level. It holds no component and runs under
 * whichever MonoBehaviour starts it.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class WaitingTimeOut___generator75_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___t380;

		protected object ___level381;

		public WaitingTimeOut___generator75_Enumerator(object t, object level)
		{
			___t380 = t;
			___level381 = level;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// level is cast with (string), so a boxed value that is not a string throws
				// InvalidCastException here.
				Application.LoadLevel((string)___level381);
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				// t arrives boxed; a boxed 5 gives a five-second wait.
				result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(___t380)));
				break;
			}
			return result;
		}
	}
}
