/*
 * For a GameManager, waits t seconds, then loads the scene whose name is the boxed level and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class Waiting___generator73_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___t376;

		protected object ___level377;

		protected GameManager ___self_378;

		public Waiting___generator73_Enumerator(object t, object level, GameManager self_)
		{
			___t376 = t;
			___level377 = level;
			___self_378 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// A level that is not a string throws InvalidCastException here, after the whole
				// wait.
				Application.LoadLevel((string)___level377);
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(___t376)));
				break;
			}
			return result;
		}
	}
}
