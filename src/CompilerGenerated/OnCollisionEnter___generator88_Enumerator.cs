/*
 * Handles a hit on a destroyBomber's collider. If the collider that hit has a rigidbody, an
 * explosion is spawned at the first contact point. A frame later the whole bomber is destroyed
 * from its root, and Bombardier.StartNewMission is called.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class OnCollisionEnter___generator88_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected Collision ___collision334;

		protected destroyBomber ___self_335;

		public OnCollisionEnter___generator88_Enumerator(Collision collision, destroyBomber self_)
		{
			___collision334 = collision;
			___self_335 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The root is destroyed rather than this collider's own object, so the bomber goes
				// with all its children.
				UnityEngine.Object.Destroy(___self_335.transform.root.gameObject);
				Bombardier.StartNewMission();
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				// Only a shell in flight brings the bomber down.
				if (___collision334.collider.rigidbody)
				{
					UnityEngine.Object.Instantiate(___self_335.explosionPrefab, ___collision334.contacts[0].point, Quaternion.identity);
					result = Yield(1, null);
				}
				// A hit from a collider without a rigidbody leaves result false, and the run ends
				// with nothing done.
				break;
			}
			return result;
		}
	}
}
