/*
 * Allows the super-weapon tutorial from step 701 when the player has a building with status 0,
 * type 1 and level 10 or higher, provided no tutorial manager, blocking UI or other tutorial is
 * active.
 */
using UnityEngine;

public class BuildSuperWeaponTutoChecker : ATutoChecker {
	protected override bool canStart{ get{

			if(GetComponent<TutoManager>() != null){
				return false;
			}
			if(haveBadUI){
				return false;
			}
			if(LoginService.Instance.loginInfo == null){
				return false;
			}
			if(BuildingService.instance.getBuildingList().Find((BuildingVO p)=>p.baseInfo.status == 0 && p.advancedVO.type == 1 && p.baseInfo.level >= 10) == null){
				return false;
			}
			if(isDoingOtherTuto){
				return false;
			}
			return true;
	}}
	
	protected override int minStep{ get{ return 701;} }
}
