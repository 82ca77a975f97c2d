/*
 * Captures score, killed, timetaken and player as untyped values together with the GameManager
 * owner, and passes all five in that order to a new PostScore___generator76_Enumerator per
 * enumeration; items are declared as WWW requests.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WWW))]
	public sealed class PostScore___generator76 : AbstractGenerator
	{
		protected object ___score387;

		protected object ___killed388;

		protected object ___timetaken389;

		protected object ___player390;

		protected GameManager ___self_391;

		public PostScore___generator76(object score, object killed, object timetaken, object player, GameManager self_)
		{
			___score387 = score;
			___killed388 = killed;
			___timetaken389 = timetaken;
			___player390 = player;
			___self_391 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new PostScore___generator76_Enumerator(___score387, ___killed388, ___timetaken389, ___player390, ___self_391);
		}
	}
}
