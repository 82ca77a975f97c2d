using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class DoFade___generator74_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___level412;

		protected float ___fadeLength413;

		protected bool ___destroyTexture414;

		protected LevelLoadFade ___self_415;

		protected float ___time416;

		public DoFade___generator74_Enumerator(object level, float fadeLength, bool destroyTexture, LevelLoadFade self_)
		{
			___level412 = level;
			___fadeLength413 = fadeLength;
			___destroyTexture414 = destroyTexture;
			___self_415 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Fading in: the alpha follows the time spent, up to fully covered.
				if (___time416 < ___fadeLength413)
				{
					___time416 += Time.deltaTime;
					SetAlpha(___time416 / ___fadeLength413);
					result = Yield(1, null);
					break;
				}
				SetAlpha(1f);
				result = Yield(2, null);
				break;
			case 2:
				// The fade object was kept, so it lowers the cover over the new level.
				Application.LoadLevel((string)___level412);
				___time416 = 0f;
				goto case 3;
			case 3:
				if (___time416 < ___fadeLength413)
				{
					___time416 += Time.deltaTime;
					SetAlpha(1f - ___time416 / ___fadeLength413);
					result = Yield(3, null);
					break;
				}
				SetAlpha(0f);
				result = Yield(4, null);
				break;
			case 4:
				UnityEngine.Object.Destroy(___self_415.gameObject);
				// Only a texture made for this fade is destroyed; the caller's own stays.
				if (___destroyTexture414)
				{
					UnityEngine.Object.Destroy(___self_415.guiTexture.texture);
				}
				Yield(5, null);
				break;
			case 5:
				break;
			default:
				UnityEngine.Object.DontDestroyOnLoad(___self_415.gameObject);
				SetAlpha(0f);
				___time416 = 0f;
				goto case 1;
			}
			return result;
		}

		private void SetAlpha(float alpha)
		{
			Color color = ___self_415.guiTexture.color;
			color.a = Mathf.Clamp01(alpha);
			___self_415.guiTexture.color = color;
		}
	}
}
