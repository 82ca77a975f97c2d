/*
 * Holds a wait time and the Bombardier owner, and hands both to a new
 * CheckForTarget___generator78_Enumerator whenever enumeration starts; its items are declared as
 * WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class CheckForTarget___generator78 : AbstractGenerator
	{
		protected object ___timeToWait289;

		protected Bombardier ___self_290;

		public CheckForTarget___generator78(object timeToWait, Bombardier self_)
		{
			___timeToWait289 = timeToWait;
			___self_290 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new CheckForTarget___generator78_Enumerator(___timeToWait289, ___self_290);
		}
	}
}
