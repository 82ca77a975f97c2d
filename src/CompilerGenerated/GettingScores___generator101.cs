/*
 * Keeps the DisplayHighScores owner and builds a GettingScores___generator101_Enumerator for it on
 * each GetEnumerator call; items are declared as WWW requests.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WWW))]
	public sealed class GettingScores___generator101 : AbstractGenerator
	{
		protected DisplayHighScores ___self_367;

		public GettingScores___generator101(DisplayHighScores self_)
		{
			___self_367 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new GettingScores___generator101_Enumerator(___self_367);
		}
	}
}
