/*
 * Shows or hides a hint for the sibling "building" object and centres it on that building's main
 * sprite. That sprite is the TutoIndicator's renderer if one exists; otherwise it is the first
 * sprite renderer with a polygon collider. If neither is found, the hint goes back to its original
 * local position.
 */
using UnityEngine;

public class BuildingHint : MonoBehaviour {
	private Vector3 _orgPos;
	/// <summary>
	/// Any nonzero status shows the hint and zero hides it; the position is updated either way.
	/// </summary>
	public void setStatus(int staus){
		gameObject.SetActive(staus != 0);
		setPos();
	}
	void Awake(){
		// Captured in Awake, before any setStatus call can move the hint, as the fallback
		// position.
		_orgPos = transform.localPosition;
	}
	
	private void setPos(){
		
		SpriteRenderer targetRender = null;
		TutoIndicator dRender = transform.parent.Find("building").GetComponentInChildren<TutoIndicator>();
		if(dRender != null){
			targetRender = dRender.GetComponent<SpriteRenderer>();
		}else{
			SpriteRenderer[] renders = transform.parent.Find("building").GetComponentsInChildren<SpriteRenderer>();
			for(int i=0,leng = renders.Length;i<leng;i++){
				if(renders[i].GetComponent<PolygonCollider2D>() != null){
					targetRender = renders[i];
					break;
				}
			}
		}
		if(targetRender != null){
			
			gameObject.transform.position = targetRender.bounds.center;
		}else{
			transform.localPosition = _orgPos;
		}
	}
}
