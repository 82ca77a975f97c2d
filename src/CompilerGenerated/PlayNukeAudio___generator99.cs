using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class PlayNukeAudio___generator99 : AbstractGenerator
	{
		protected object ___delay361;

		/// <summary>
		/// Only delay is stored, with no owner. Each enumeration starts over with it.
		/// </summary>
		public PlayNukeAudio___generator99(object delay)
		{
			___delay361 = delay;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new PlayNukeAudio___generator99_Enumerator(___delay361);
		}
	}
}
