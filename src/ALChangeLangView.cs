/*
 * Loads the ALChangeLangView prefab from Resources, instantiates it and returns its component;
 * Start does nothing.
 */
using UnityEngine;

public class ALChangeLangView : MonoBehaviour {
	public static ALChangeLangView create() {
		
		GameObject myPrefab=Resources.Load<GameObject>("ui/alliance/alliancemanage/ALChangeLangView") as GameObject;
		GameObject obj=Instantiate(myPrefab)as GameObject;
		return obj.GetComponent<ALChangeLangView>();
	}		
	
		
		void Start ()	{

		}
}
