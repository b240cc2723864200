/*
 * Pins this object's position to the root's "Panel/anchor" transform every frame, in edit mode as
 * well as play mode.
 */
using UnityEngine;

using UnityEngine.UI;

[ExecuteInEditMode]
public class KeepInBottomForChangePageView : MonoBehaviour
{
	private Transform _t;

    void Start ()
    {
		_t = transform.root.Find ("Panel/anchor").transform;
		// Calling Update at once places the object on its first frame.
		Update ();
    }

    void Update ()
    {
		if (_t != null) 
		{
			transform.position = _t.position;
		}
    }
}
