/*
 * Keeps one object alive across scenes that, after each scene load other than BattleScene and
 * LoadLevelScene, asks BattleService for map info with an empty zone list.
 */
using UnityEngine;

public class DetectIsInBattleScene : MonoBehaviour {

		
	static GameObject instance;
	void Awake() 
	{
		// Any later copy destroys itself, so only the first object keeps reacting to loads.
		if(instance != null)
		{
			Destroy(this.gameObject);
			return;
		}
		instance = this.gameObject;
		DontDestroyOnLoad(this.gameObject);
	}
			
	void OnLevelWasLoaded( int level ){
		// A copy that is being destroyed may still receive this call, so only the kept object
		// sends the request.
		if(instance != this.gameObject){
			return;
		}
		if(Application.loadedLevelName != "BattleScene" && Application.loadedLevelName != "LoadLevelScene"){
						BattleService.Instance.reqMapInfo(new System.Collections.Generic.List<ZoneVO>());
		}
	}
}
