/*
 * Shows spriteArr[level - 1], so level 3 uses entry 2; levels outside the list, such as 0, leave
 * the sprite unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
public class BuildingLV : MonoBehaviour {
	public List<Sprite> spriteArr = new List<Sprite>();
	public void setLevel(int value){
		int index = value - 1;
		if(index >= 0 && index <= spriteArr.Count-1){
			GetComponent<SpriteRenderer>().sprite = spriteArr[index];
		}
	}
}
