/*
 * A flash effect for a clicked building. The factory instantiates the prefab, and on start the
 * effect flashes through BrightnessControler and destroys itself after 0.3 seconds.
 */
using UnityEngine;

public class BuildingClickEffect : MonoBehaviour {

	public static BuildingClickEffect create(){

		GameObject prefab = Resources.Load<GameObject>("building/BuildingClickEffect") as GameObject;
		GameObject go = Instantiate(prefab) as GameObject;
		return go.GetComponent<BuildingClickEffect>();
	}

	void Start(){
		Destroy(gameObject,0.3f);
		GetComponent<BrightnessControler>().flash(1,0.48f,true);
	}
}
