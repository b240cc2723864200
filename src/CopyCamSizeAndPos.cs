/*
 * Each frame, places this camera over the target camera at 1/100 scale, mapping the target's x and
 * y onto x and z, and sets its orthographic size to the target's size divided by 100.
 */
using UnityEngine;

public class CopyCamSizeAndPos : MonoBehaviour {

    public Camera target;
    Camera _myCam;

	void Start () {
        _myCam = GetComponent<Camera> ();
	}
	void Update ()
    {
        if (target == null)
            return;
        Vector3 targetPos = target.transform.position;
        Vector3 myPos = transform.position;
        myPos.x = targetPos.x;
        // After the division by 100 the height is 1; for example, a target at (500, 300) puts this
        // camera at (5, 1, 3).
        myPos.y = 100;
        myPos.z = targetPos.y;
        _myCam.orthographicSize = target.orthographicSize / 100f;
        transform.position = myPos / 100;
	}
}
