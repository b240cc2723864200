/*
 * Under LM.isArab, swaps two UI objects once at Start to mirror the layout. If target1's parent
 * has an enabled horizontal, vertical or grid layout group, the objects swap sibling indices,
 * because the group would override direct positions. Otherwise their world positions are
 * exchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchPos : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	// Use this for initialization
	void Start () {
		bool isArab=LM.isArab;
		// Saved before any change, because target1's position is overwritten before target2
		// receives it.
		Vector3 orgPos1=target1.transform.position;
		if(isArab){
			bool autoSortOn=false;
			if(target1.transform.parent!=null){
				if(target1.transform.parent.GetComponent<HorizontalLayoutGroup>()!=null&&target1.transform.parent.GetComponent<HorizontalLayoutGroup>().enabled){
					autoSortOn=true;
				}else if(target1.transform.parent.GetComponent<VerticalLayoutGroup>()!=null&&target1.transform.parent.GetComponent<VerticalLayoutGroup>().enabled){
					autoSortOn=true;
				}else if(target1.transform.parent.GetComponent<GridLayoutGroup>()!=null&&target1.transform.parent.GetComponent<GridLayoutGroup>().enabled){
					autoSortOn=true;
				}
			}

			if(autoSortOn){
				// Swapping through a temporary index works either way: target1 at 2 and target2 at
				// 5 end at 5 and 2.
				int tempSibling=target1.transform.GetSiblingIndex();
				target1.transform.SetSiblingIndex(target2.transform.GetSiblingIndex());
				target2.transform.SetSiblingIndex(tempSibling);
			}else{
				// Position is measured at the pivot, so different pivots leave the swapped rects
				// visibly offset.
				if(target1.GetComponent<RectTransform>().pivot!=target2.GetComponent<RectTransform>().pivot){
					DebugUtil.LogWarning("正在交换两个pivot不相同的物体的位置");
				}
				target1.transform.position=target2.transform.position;
				target2.transform.position=orgPos1;
			}
		}
	}
}
