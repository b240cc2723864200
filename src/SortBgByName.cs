/*
 * In the editor, keeps the BattleObjectBg background sprites sorted by numeric name each frame; in
 * play mode the component removes itself.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SortBgByName : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Application.isPlaying){
			Destroy(this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		List<Sprite> list = this.GetComponent<BattleObjectBg>().bgSprites;
		list.Sort((p1,p2)=>{
			// Names compare as integers, so "1","10","2" become 1,2,10; a non-numeric name makes
			// int.Parse throw.
			int p1Index = int.Parse(p1.name);
			int p2Index = int.Parse(p2.name);
			if(p1Index<p2Index){
				return -1;
			}else if(p1Index>p2Index){
				return 1;
			}else{
				return 0;
			}
		});
	}
}
