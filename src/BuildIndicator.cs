/*
 * Marks a target with an indicator placed above its tallest sprite, then fades the indicator and
 * destroys it. Start takes the renderer of the target's TutoIndicator child if there is one, and
 * otherwise scans all of the target's sprite renderers. With no target or no renderer taller than
 * zero, the indicator destroys itself at once. Otherwise it starts fading after two seconds, over
 * about twenty frames.
 */
using UnityEngine;
using System.Collections;

public class BuildIndicator : MonoBehaviour {
	public GameObject target;
	private SpriteRenderer _render;

	public static BuildIndicator create(){
		GameObject prefab = Resources.Load<GameObject>("ui/BuildIndicator") as GameObject;
		GameObject go = Instantiate(prefab) as GameObject;
		return go.GetComponent<BuildIndicator>();
	}
	
	void Start(){
		if(target == null){
			Destroy(gameObject);
			return ;
		}
		_render = GetComponentInChildren<SpriteRenderer>();
		SpriteRenderer[] renderers;
		if(target.GetComponentInChildren<TutoIndicator>() != null){
			renderers = new SpriteRenderer[]{ target.GetComponentInChildren<TutoIndicator>().gameObject.GetComponent<SpriteRenderer>()};
		}else{
			renderers = target.transform.GetComponentsInChildren<SpriteRenderer>();
		}
		int leng = renderers.Length;
		float height = 0;
		SpriteRenderer targetRender = null;
		for(int i=0;i<leng;i++){
			if(renderers[i].bounds.size.y > height){
				height = renderers[i].bounds.size.y;
				targetRender = renderers[i];
			}
		}
		if(targetRender != null){
			Vector3 pos = targetRender.gameObject.transform.position;
			// The offset is a full sprite height above the renderer's position; for example, a
			// sprite 2 units tall at y 5 puts the indicator at y 7.
			pos.y += height;
			transform.position = pos;
			Invoke("hide",2f);
		}else{
			Destroy(gameObject);
		}
	}
	
	private void hide(){
		StartCoroutine(hiding());
	}
	
	private IEnumerator hiding(){
		int leng = 20;
		// Alpha steps down from 20/20 to 0/20, one step per frame; at zero the object is destroyed
		// instead of yielding again.
		for(int i=leng;i>=0;i--){
			if(_render != null){
				_render.color = new Color(1,1,1,(float)i/leng);
			}
			if(i<=0){
				Destroy(gameObject);
				break;
			}
			yield return null ;
		}
	}
}
