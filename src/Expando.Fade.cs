/*
 * Coroutines that lower the material's alpha by fadeRate per second, one frame at a time; one
 * stops at zero, the other destroys the object, and Main turns off debris emission before waiting
 * on Grow.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class Expando : MonoBehaviour
{
    public IEnumerator FadeOut()
    {
        while (renderer.material.color.a > 0)
        {
            // With fadeRate 0.5, alpha 1 reaches zero in about two seconds.
            float alpha = renderer.material.color.a - (fadeRate * Time.deltaTime);
            Color color = renderer.material.color;
            color.a = alpha;
            renderer.material.color = color;
            yield return null;
        }
    }

    public IEnumerator Fade()
    {
        // Using >= means the loop ends only after alpha drops below zero.
        while (renderer.material.color.a >= 0)
        {
            float alpha = renderer.material.color.a - (fadeRate * Time.deltaTime);
            Color color = renderer.material.color;
            color.a = alpha;
            renderer.material.color = color;
            yield return null;
        }
        UnityEngine.Object.Destroy(gameObject);
    }

    public IEnumerator Main()
    {
        debris.particleEmitter.emit = false;
        // Main resumes only once Grow has finished.
        yield return StartCoroutine("Grow");
    }
}
