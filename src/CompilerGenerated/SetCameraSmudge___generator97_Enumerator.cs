/*
 * Sets a SetSmudge's GUITexture to one of eleven smudge textures, chosen by the boxed which, and
 * finishes in that same call.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class SetCameraSmudge___generator97_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___which358;

		protected SetSmudge ___self_359;

		public SetCameraSmudge___generator97_Enumerator(object which, SetSmudge self_)
		{
			___which358 = which;
			___self_359 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				break;
			default:
				// which runs from 0 (clean) to 10 (the heaviest smudge).
				Texture2D[] smudges = {
					___self_359.cameraSmudge0, ___self_359.cameraSmudge1, ___self_359.cameraSmudge2, ___self_359.cameraSmudge3,
					___self_359.cameraSmudge4, ___self_359.cameraSmudge5, ___self_359.cameraSmudge6, ___self_359.cameraSmudge7,
					___self_359.cameraSmudge8, ___self_359.cameraSmudge9, ___self_359.cameraSmudge10 };
				// A which outside 0 to 10 throws IndexOutOfRangeException here, and the texture is
				// left unchanged.
				___self_359.guiTexture.texture = smudges[RuntimeServices.UnboxInt32(___which358)];
				// result is never set, so even the first MoveNext returns false. The texture has
				// already been set by then.
				Yield(1, null);
				break;
			}
			return result;
		}
	}
}
