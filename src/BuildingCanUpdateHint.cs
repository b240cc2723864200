/*
 * Shows an upgrade hint on a building while the requirements for its next level are met. Each
 * enable starts a coroutine that waits 0.35 seconds, checks the data, waits 2.5 seconds and
 * repeats, so a check runs every 2.85 seconds. The hint follows an UpdateHintDelegate child when
 * one exists.
 */
using UnityEngine;
using System.Collections;

public class BuildingCanUpdateHint : MonoBehaviour {

	private GameObject _hint;
	public BuildingVO data;
	private Coroutine _cor;
	private UpdateHintDelegate _d;

	void Start(){
		_hint = transform.Find("updateHint").gameObject;
		_hint.gameObject.SetActive(false);
	}

	void OnEnable(){
		// Stopping the previous run keeps a re-enable from running two check loops at once.
		if(_cor != null){
			StopCoroutine(_cor);
		}
		_cor = StartCoroutine(check());
	}

	private IEnumerator check(){
		while(true){
			yield return new WaitForSeconds(0.35f);
			bool canUpdate = false;
			if(data != null && data.baseInfo != null && data.baseInfo.status == 0){
				BuildAdvancedVO vo = BuildConfProxy.instance.getBuildAdvancedVOByID(data.advancedVO.nextLevelBuildingID);
				// The hint needs both fillAll on the next level's config and a current level that
				// is not the maximum; a missing next-level entry leaves it off.
				if(vo != null && vo.fillAll && (! data.advancedVO.isMaxLevel)){
					canUpdate = true;
				}
			}
			showHint(canUpdate);
			yield return new WaitForSeconds(2.5f);
		}
	}

	private void showHint(bool value){
		_hint.gameObject.SetActive(value);
		if(_d == null){
			_d = GetComponentInChildren<UpdateHintDelegate>();
		}
		if(_d != null){
			_hint.transform.position = _d.transform.position;
		}
	}
}
