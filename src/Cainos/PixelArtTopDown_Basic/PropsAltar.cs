/*
 * Fades rune sprites in while something is inside the trigger and out after it leaves, by easing
 * one shared colour toward opaque or transparent white.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Cainos.PixelArtTopDown_Basic
{
    public class PropsAltar : MonoBehaviour
    {
        public List<SpriteRenderer> runes;
        public float lerpSpeed;

        private Color curColor;
        private Color targetColor;

        private void OnTriggerEnter2D(Collider2D other)
        {
            targetColor = new Color(1, 1, 1, 1);
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            targetColor = new Color(1, 1, 1, 0);
        }

        private void Update()
        {
            // Eases by lerpSpeed × deltaTime each frame, so the fade slows as it nears the target.
            curColor = Color.Lerp(curColor, targetColor, lerpSpeed * Time.deltaTime);

            foreach (var rune in runes)
            {
                rune.color = curColor;
            }
        }
    }
}
