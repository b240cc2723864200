/*
 * Loads the click-effect prefab from Resources, instantiates a copy, and returns its BgClickEffect
 * component.
 */
using UnityEngine;

public class BgClickEffect : MonoBehaviour {
	
	public static BgClickEffect create(){
		
		GameObject prefab = Resources.Load<GameObject>("building/BgClickEffect") as GameObject;
		GameObject go = Instantiate(prefab) as GameObject;
		return go.GetComponent<BgClickEffect>();
	}
}
