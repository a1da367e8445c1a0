/*
 * Keeps the camera trailing a target at the offset measured in Start, easing toward that spot each
 * frame; with no target it stays still.
 */
using UnityEngine;

namespace Cainos.PixelArtTopDown_Basic
{
    public class CameraFollow : MonoBehaviour
    {
        public Transform target;
        public float lerpSpeed = 1;

        private Vector3 offset;
        private Vector3 targetPos;

        private void Start()
        {
            if (target == null) return;
            offset = transform.position - target.position;
        }

        private void Update()
        {
            if (target == null) return;

            targetPos = target.position + offset;
            // Each frame closes lerpSpeed × deltaTime of the gap, e.g. 2% at speed 1 and 0.02 s
            // per frame.
            transform.position = Vector3.Lerp(transform.position, targetPos, lerpSpeed * Time.deltaTime);
        }
    }
}
