// Stand-in for the pathfinding package's AIPath: walks straight at its target at maxSpeed, with
// no path grid, and reports that as its velocity.
using UnityEngine;

namespace Pathfinding
{
    public class AIPath : MonoBehaviour
    {
        public Transform target;
        public float maxSpeed = 1;
        public Vector3 velocity { get; private set; }

        void Update()
        {
            velocity = new Vector3();
            if (!target || Time.deltaTime <= 0)
            {
                return;
            }
            var to = (Vector3)(Vector2)(target.position - transform.position);
            var step = System.Math.Min(maxSpeed * Time.deltaTime, to.magnitude);
            if (step > 0)
            {
                velocity = to * (step / to.magnitude / Time.deltaTime);
                transform.position = transform.position + velocity * Time.deltaTime;
            }
        }
    }
}
