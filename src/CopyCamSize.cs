using UnityEngine;

public class CopyCamSize : MonoBehaviour {
	public Camera cam;
	Camera _myCam;
	// Use this for initialization
	void Start () {
		_myCam=this.camera;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(cam!=null){
			// Copied in LateUpdate so changes made by the source camera during Update are matched
			// this frame.
			_myCam.orthographicSize=cam.orthographicSize;
		}
	}
}
