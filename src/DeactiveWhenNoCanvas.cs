/*
 * Each frame, keeps this SpriteRenderer's enabled flag equal to that of the Canvas found above it
 * at Start, and does nothing if none was found.
 */
using UnityEngine;

public class DeactiveWhenNoCanvas : MonoBehaviour {

    Canvas _can;
    SpriteRenderer _r;
	void Start () {
        _r = GetComponent<SpriteRenderer> ();
        _can = GetComponentInParent<Canvas> ();
	}
	
	void Update () {
        if (_can != null) {
            _r.enabled = _can.enabled;
        }
	}
}
