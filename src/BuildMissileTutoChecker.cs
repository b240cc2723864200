/*
 * Allows the missile tutorial from step 601 once the player is logged in and academy tech 2110 is
 * finished, provided no tutorial manager, blocking UI or other tutorial is active.
 */
using UnityEngine;

public class BuildMissileTutoChecker : ATutoChecker {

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

			if(AcademyService.instance.getTecFinished(2110) == false){
				return false;
			}

			if(isDoingOtherTuto){
				return false;
			}
			return true;
	}}
	
	protected override int minStep{ get{ return 601;} }
}
