/*
 * In the editor, keeps the BuildingLV sprite list ordered by numeric sprite name on every frame;
 * in play mode the component removes itself at Start.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SortLVByName : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Application.isPlaying){
			Destroy(this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		BuildingLV spriteTool = this.GetComponent<BuildingLV>();
		List<Sprite> list = spriteTool.spriteArr;
		list.Sort((p1,p2)=>{
			// Numeric comparison puts "2" before "10"; every sprite name must parse as an int.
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
