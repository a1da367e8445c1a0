/*
 * When any collider leaves this trigger, its object moves to the named physics layer, and its own
 * and every child SpriteRenderer get the named sorting layer.
 */
using UnityEngine;

namespace Cainos.PixelArtTopDown_Basic
{
    public class LayerTrigger : MonoBehaviour
    {
        public string layer;
        public string sortingLayer;

        private void OnTriggerExit2D(Collider2D other)
        {
            other.gameObject.layer = LayerMask.NameToLayer(layer);
            other.gameObject.GetComponent<SpriteRenderer>().sortingLayerName = sortingLayer;

            foreach (var r in other.gameObject.GetComponentsInChildren<SpriteRenderer>())
            {
                r.sortingLayerName = sortingLayer;
            }
        }
    }
}
