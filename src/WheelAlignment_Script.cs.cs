/*
 * Keeps a wheel mesh matched to its WheelCollider each frame: it is placed on the ground found by
 * a downward raycast, turned by steer angle and an accumulated spin, and it spawns a slip prefab
 * when sideways slip is high.
 */
using UnityEngine;
using System;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour {
    public WheelCollider CorrespondingCollider;
    public GameObject SlipPrefab;
    private float RotationValue = 0.0f;
    
    public virtual void Update () {
        RaycastHit Hit;
        Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
        // The ray reaches suspension travel plus radius; on a hit the wheel centre sits one radius
        // above the ground, otherwise it hangs at full suspension extension.
        if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out Hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius ) ) {
            transform.position = Hit.point + ( CorrespondingCollider.transform.up * CorrespondingCollider.radius );
        }
        else {
            transform.position = ColliderCenterPoint - ( CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance );
        }
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle, 0 );
        // rpm times 6 gives degrees per second; at 100 rpm and 0.02 s this adds 12 degrees.
        RotationValue += CorrespondingCollider.rpm * ( 360/60 ) * Time.deltaTime;
 
        // show sideslip effect
        WheelHit GroundHit;
        CorrespondingCollider.GetGroundHit(out GroundHit);
        if(Mathf.Abs(GroundHit.sidewaysSlip) > 2.0f && SlipPrefab){
            Instantiate(SlipPrefab, GroundHit.point , Quaternion.identity);
        }
    }
    
    public virtual void Main () {
    }
}
