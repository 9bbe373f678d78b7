// Stand-in for the Simple Waypoint System's splineMove: StartMove walks its object along its waypoints.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Transform[] waypoints;
        public float speed = 5f;
        int next = -1;

        public void StartMove()
        {
            next = 0;
        }

        void Update()
        {
            if (next < 0 || next >= waypoints.Length) return;
            transform.position = Vector3.MoveTowards(transform.position, waypoints[next].position, speed * Time.deltaTime);
            if (transform.position == waypoints[next].position) next++;
        }
    }
}
