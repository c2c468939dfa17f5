/*
 * Each waypoint links to the next one to form a route. The one flagged isStart stores itself in
 * the static start field during Awake, so followers can begin there. A follower gets this
 * waypoint's position as its target until it comes within 6 units, then the next waypoint's
 * position.
 */
using System;
using UnityEngine;

[Serializable]
public class WayPoint : MonoBehaviour {

	public static WayPoint start;
	public WayPoint next;
	public bool isStart;

	public virtual Vector3 CalculateTargetPosition (Vector3 position) {

		// At a distance of exactly 6 the target is still this waypoint.
		if (Vector3.Distance(transform.position, position) >= 6){
			return transform.position;
		}
		else{
			return next.transform.position;
		}
			
	}

	public virtual Quaternion CalculateTargetRotation (Vector3 position) {

		return transform.rotation;
	}
	public virtual Quaternion CalculateTargetRotation2 (Vector3 position) {

		return next.transform.rotation;
	}
	

	public virtual void Awake () {

		if(isStart){
			start = this;
		}
	}

	public virtual void OnDrawGizmos () {

		Gizmos.DrawIcon(transform.position, "Waypoint.tif");
	}

	public virtual void OnDrawGizmosSelected () {

		// A line is drawn only when a next waypoint is linked.
		if(next){
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, next.transform.position);
		}
	}
	
	public virtual Vector3 CalculatePosition (Vector3 position) {
		return next.transform.position;
	}
	
	/// <summary>
	/// Only the z coordinate is returned.
	/// </summary>
	public virtual float CalPosition () {
        return (transform.position.z);
	}
}
