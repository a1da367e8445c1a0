/*
 * Cycles a sprite's colour through a gradient over a loop lasting time seconds, each instance
 * starting at a random point within the loop.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;

namespace Cainos.PixelArtTopDown_Basic
{
    public class SpriteColorAnimation : MonoBehaviour
    {
        public Gradient gradient;
        public float time;

        private SpriteRenderer sr;
        private float timer;

        private void Start()
        {
            timer = time * Random.value;
            sr = GetComponent<SpriteRenderer>();
        }

        private void Update()
        {
            if (sr)
            {
                timer += Time.deltaTime;
                // Wrapping to the loop start keeps timer / time between 0 and 1, the gradient's
                // range.
                if (timer > time) timer = 0;

                sr.color = gradient.Evaluate(timer / time);
            }
        }
    }
}
