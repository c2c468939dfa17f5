/*
 * Tests two pieces of race machinery: waypoint chains that cars steer along, and a wheel model
 * placed from its collider. The waypoint test links two points, marks the first as the start, and
 * checks which point's position and rotation each lookup returns. The wheel test runs one frame
 * hanging in the air and one on the ground, then checks the wheel's height, its facing and whether
 * a skid mark is spawned.
 */
using System;
using UnityEngine;
using Xunit;

public class TrackTests : Scene {
    [Fact]
    public void WaypointsAimAtTheirPointThenAtNext () {
        GameObject here = Make("here", typeof(WayPoint), typeof(WayPoint2));
        GameObject there = Make("there", typeof(WayPoint), typeof(WayPoint2));
        // The second point is 20 units ahead and turned 90 degrees, so the tests can tell which
        // point's position or rotation was returned.
        there.transform.position = new Vector3 { x = 3, z = 20 };
        there.transform.rotation = Quaternion.Euler(0, 90, 0);
        WayPoint first = Script<WayPoint>(here);
        WayPoint2 second = Script<WayPoint2>(here);
        first.next = Script<WayPoint>(there);
        second.next = Script<WayPoint2>(there);
        // Only the first point is marked, so after Awake each type's static start must be that
        // point.
        first.isStart = second.isStart = true;
        Send("Awake", here, there);

        Assert.Same(first, WayPoint.start);
        Assert.Same(second, WayPoint2.start);
        // 6 units from the first point still aims at it, while 5.9 units already switches to the
        // next point.
        Vector3 far = new Vector3 { z = 6 };
        Vector3 near = new Vector3 { z = 5.9f };
        Assert.Equal(here.transform.position, first.CalculateTargetPosition(far));
        Assert.Equal(there.transform.position, first.CalculateTargetPosition(near));
        Assert.Equal(here.transform.position, second.CalculateTargetPosition(far));
        Assert.Equal(there.transform.position, second.CalculateTargetPosition(near));
        // The plain WayPoint rotation stays at identity here, while CalculateTargetRotation2 and
        // WayPoint2 give the next point's rotation.
        Assert.Equal(Quaternion.identity, first.CalculateTargetRotation(near));
        Assert.Equal(there.transform.rotation, first.CalculateTargetRotation2(near));
        Assert.Equal(there.transform.rotation, second.CalculateTargetRotation(near));
        Assert.Equal(there.transform.position, first.CalculatePosition(near));
        // Equals the second point's z value of 20.
        Assert.Equal(20f, Script<WayPoint>(there).CalPosition());
        Assert.Equal(there.transform.position, second.CalPosition());
    }

    [Fact]
    public void WheelRestsOnGroundOrHangsTurnsAndSkids () {
        GameObject body = Make("wheelCollider", typeof(WheelCollider));
        WheelCollider collider = Script<WheelCollider>(body);
        collider.suspensionDistance = 0.5f;
        collider.radius = 0.4f;
        // Steering 30 degrees and turning at 100 rpm give the facing checked below.
        collider.steerAngle = 30;
        collider.rpm = 100;
        body.transform.position = new Vector3 { x = 2, y = 1 };
        GameObject wheel = Make("wheel", typeof(WheelAlignment_Script));
        WheelAlignment_Script alignment = Script<WheelAlignment_Script>(wheel);
        alignment.CorrespondingCollider = collider;
        alignment.SlipPrefab = Make("skid");

        Send("Update", wheel);
        // With no ground hit, the wheel hangs at the collider's height minus the suspension
        // distance: 1 - 0.5 = 0.5.
        Assert.Equal(new Vector3 { x = 2, y = 0.5f }, wheel.transform.position);
        // The 30-degree steer angle tips forward.x to sin 30° = 0.5.
        Assert.Equal(Math.Sin(Math.PI / 6), wheel.transform.forward.x, 4);
        // No ground contact in this frame, so no skid mark is spawned.
        Assert.Null(GameObject.Find("skid(Clone)"));

        body.transform.position = new Vector3 { x = 2, y = 0.8f };
        // A ground contact at height 0 with a sideways slip of -2.5.
        collider.groundHit = new WheelHit { point = new Vector3 { x = 2, z = 1 }, sidewaysSlip = -2.5f };
        Send("Update", wheel);
        // On the ground, the wheel's centre sits one radius above the hit point: 0 + 0.4.
        Assert.Equal(0.4f, wheel.transform.position.y, 4);
        // 12 degrees equals 100 rpm × 6 degrees per second per rpm × 0.02 s.
        Assert.Equal(-Math.Sin(12 * Math.PI / 180), wheel.transform.forward.y, 4);
        // The skid mark spawns at the ground hit point.
        Assert.Equal(new Vector3 { x = 2, z = 1 }, GameObject.Find("skid(Clone)").transform.position);
    }
}
