/*
 * Locked-zone overlay for one monster group. At start it removes itself when outer-tile unlocking
 * is off or its group is already unlocked, unless dontDestroy is set. Otherwise it listens to
 * CityMonsterService. An unlock event that finds its group open destroys it after one second. A
 * monster kill that finds the group open stores its position in the static needMove and myPos,
 * which CityMonsterBoss also writes.
 */
using UnityEngine;

public class CityLockedZone : MonoBehaviour {

	#region resource
	public static bool needMove = false;
	public static Vector3 myPos = new Vector3();
	public static bool isForBossMonster = false;

	#endregion
	
	public 	bool dontDestroy = false;
			public int group = 0;


	void Start() {
		
		if(!dontDestroy)
		{

			if ((!GameConfig.needUnlockOutterTile || CityMonsterService.instance.getGroupUnlocked(group)))
			{
				Destroy(gameObject);
				return;
			}

		}
		
		CityMonsterService.instance.addEventListener("ON_KILL_CITY_MONSTER", onMonsterKill);
		CityMonsterService.instance.addEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);
		
		// Every zone that reaches this point resets the shared needMove flag.
		needMove = false;
		
	}
	
	private void onUnlocked(TEvent e){
		
		if(CityMonsterService.instance.getGroupUnlocked(group)){
			
			Destroy(gameObject, 1);
		}
	}
	
	private void onMonsterKill(TEvent e){
		
		if(CityMonsterService.instance.getGroupUnlocked(group)){

			myPos = transform.position;
			needMove = true;
		}
	}
	
	void OnDestroy() {

		// Listeners are removed only while the service still exists.
		if(CityMonsterService.hasInstance())
		{

			CityMonsterService.instance.removeEventListener("ON_KILL_CITY_MONSTER", onMonsterKill);
			CityMonsterService.instance.removeEventListener("ON_NEW_ZONE_UNLOCKED", onUnlocked);
		}
	}
	
}
