/*
 * Each waypoint links to the next one to form a route, and the one flagged isStart becomes the
 * static start in Awake. Followers aim at this waypoint until they are within 6 units, then at the
 * next one. Both rotation methods and CalPosition read from the next waypoint, so every one of
 * them needs next to be set.
 */
using System;
using UnityEngine;

[Serializable]
public class WayPoint2 : MonoBehaviour {

	public static WayPoint2 start;
	public WayPoint2 next;
	public bool isStart;

	public virtual Vector3 CalculateTargetPosition (Vector3 position) {

		// Once a follower is within 6 units, next must be assigned or the next line fails.
		if (Vector3.Distance(transform.position, position) >= 6){
			return transform.position;
		}
		else{
			return next.transform.position;
		}
			
	}

	public virtual Quaternion CalculateTargetRotation (Vector3 position) {

		return next.transform.rotation;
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

		if(next){
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, next.transform.position);
		}
	}
	
	 public virtual Vector3 CalculatePosition (Vector3 position) {
	
	return next.transform.position;

    }
	
		/// <summary>
		/// This returns the next waypoint's full position, not just one axis.
		/// </summary>
		public virtual Vector3 CalPosition () {
			return next.transform.position;
		}
	
}
