/*
 * Tracks which RCC waypoint this object is heading for. Once within nextWaypoint_PassRadius, it
 * moves to the next waypoint, wrapping to the first, and each frame it exposes that waypoint's
 * position and local rotation.
 */
using UnityEngine;

public class currentwaypoint : MonoBehaviour {
	
	private RCC_AIWaypointsContainer waypoints_Container;

	public int current_Waypoint;


	public float currentDistance;

	public Vector3 CurrentWayPointPosition;

	public int nextWaypoint_PassRadius = 40;

    public Quaternion rot;
    void Start() {

		waypoints_Container = FindObjectOfType(typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;

	}


	void Update() {

		// The waypoint is flattened to this object's height, so distance ignores height
		// differences. With the default radius of 40, a waypoint 39 units away counts as passed.
		Vector3 heading = transform.InverseTransformPoint(new Vector3(waypoints_Container.waypoints[current_Waypoint].position.x,transform.position.y,waypoints_Container.waypoints[current_Waypoint].position.z));
		currentDistance = heading.magnitude;
        if (currentDistance < nextWaypoint_PassRadius) {
			current_Waypoint++;
			if (current_Waypoint >= waypoints_Container.waypoints.Count) {
				current_Waypoint = 0;
			}
		}

		CurrentWayPointPosition = waypoints_Container.waypoints[current_Waypoint].position;

        rot = waypoints_Container.waypoints[current_Waypoint].localRotation;

    }



}
