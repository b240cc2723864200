/*
 * Holds a prefab reference set in the inspector and has no behaviour of its own.
 */
using UnityEngine;

public class ClickMasklPrefab : MonoBehaviour {

    public GameObject prefab;
	
}
