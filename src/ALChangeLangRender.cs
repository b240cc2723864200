/*
 * A list render whose refreshView override draws nothing, so an item shows only what its prefab
 * holds.
 */
using UnityEngine;

public class ALChangeLangRender : ARender {

	protected override void refreshView () {
	
	}
}
