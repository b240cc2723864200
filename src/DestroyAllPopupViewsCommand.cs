/*
 * Destroys every view in the KeyManager's viewOrders after a 0.085-second delay. It works from a
 * copy taken at call time, so views added to or removed from the list later are not affected.
 */
using UnityEngine;
using System.Collections.Generic;

public class DestroyAllPopupViewsCommand: ACommand
{
	public override void excute (object param = null)
	{
		GameObject obj = GameObject.FindGameObjectWithTag ("KeyManager");
		List<GameObject> orders = new List<GameObject> ();

		if (obj != null) {
			List<GameObject> list = obj.GetComponent<KeyManager> ().viewOrders;
			for (int i = 0; i < list.Count; i++) {
				orders.Add (list [i]);
			}
		}
			
		// If no object is tagged KeyManager, an empty list is passed and destroyView does nothing.
		DelayCall.call (destroyView, 0.085f, orders);
	}

	void destroyView(object param){
		List<GameObject> orders = param as List<GameObject>;
		for (int i = 0; i < orders.Count; i++) {
			if (orders[i] != null) {
				GameObject.Destroy (orders[i]);
			}
		}
	}
}
