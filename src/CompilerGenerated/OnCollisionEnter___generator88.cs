/*
 * Captures the Collision passed in and the destroyBomber owner, so the collision data stays
 * available to the OnCollisionEnter___generator88_Enumerator created on each GetEnumerator call;
 * items are untyped.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class OnCollisionEnter___generator88 : AbstractGenerator
	{
		protected Collision ___collision332;

		protected destroyBomber ___self_333;

		public OnCollisionEnter___generator88(Collision collision, destroyBomber self_)
		{
			___collision332 = collision;
			___self_333 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new OnCollisionEnter___generator88_Enumerator(___collision332, ___self_333);
		}
	}
}
