/*
 * Stores only a delay value, with no owning component, and passes it to a new
 * PlayNukeAudio___generator96_Enumerator on each GetEnumerator call; items are WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class PlayNukeAudio___generator96 : AbstractGenerator
	{
		protected object ___delay352;

		public PlayNukeAudio___generator96(object delay)
		{
			___delay352 = delay;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new PlayNukeAudio___generator96_Enumerator(___delay352);
		}
	}
}
