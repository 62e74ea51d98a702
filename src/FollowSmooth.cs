/*
 * Drives this object forward at a fixed speed while turning it toward the current waypoint,
 * stepping through Objects in order and looping back to the first.
 */
using UnityEngine;

public class FollowSmooth : MonoBehaviour
{
    public GameObject[] Objects; //WAYPOINTS
    public int SpeedToMoveOnPos;
    public int SpeedToRotateOnPos;

    private GameObject ObjectToFollow;
    private int current;

	void Start ()
    {
        ObjectToFollow = Objects[current]; //START WAYPOINT
	}

	void Update ()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * SpeedToMoveOnPos); //MOVEMENT TOWARDS WAYPOINT
        float distance = Vector3.Distance(transform.position, ObjectToFollow.transform.position);
        Vector3 relDir = ObjectToFollow.transform.position - transform.position;
        float singleStep = SpeedToRotateOnPos * Time.deltaTime;
        // Turning is capped at SpeedToRotateOnPos radians per second, so the object arcs toward
        // the target instead of snapping.
        Vector3 newDirection = Vector3.RotateTowards(transform.forward, relDir, singleStep, 0.0f);
        transform.rotation = Quaternion.LookRotation(newDirection); //ROTATION TOWARDS WAYPOINT

        if (distance<5) //IF DISTANCE BETWEEN NPC AND WAYPOINT CLOSE, FOLLOW THE NEXT
        {
            // Wraps past the last waypoint: with 3 waypoints, index 2 becomes 0.
            current = (current + 1) % Objects.Length;
            ObjectToFollow = Objects[current];
        }
    }
}
