/*
 * On left-button release, casts a ray up to 100 units from the main camera's avatarCamera child
 * against the battleArmy layer; if the ray hits this object, it sets the hit trigger and calls
 * stopMove(10.5f) on the parent MovingAvatar.
 */
using UnityEngine;

public class ClickAvatarHandler : MonoBehaviour {
	void Update(){
		if(Input.GetMouseButtonUp(0)){
			Camera camera=Camera.main.transform.Find("avatarCamera").camera;
			Ray ray=camera.ScreenPointToRay(Input.mousePosition);
			int layerMask=1<<LayerMask.NameToLayer("battleArmy");
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit,100,layerMask)){
				if(hit.collider.gameObject==this.gameObject){
					// While the hit state is already playing, further clicks neither set the
					// trigger again nor call stopMove.
					if(this.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash!=Animator.StringToHash("Base Layer.hit")){
						this.GetComponent<Animator>().SetTrigger("hit");
						this.GetComponentInParent<MovingAvatar>().stopMove(10.5f);
					}
				}
				
			}
		}
	}
}
