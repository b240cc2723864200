/*
 * Routes the Escape key to the newest registered view. Views are stacked in viewOrders, the last
 * one on top. With no views open, Escape cancels building move or choose mode, or else asks
 * whether to quit. Nothing happens while a ClickMask exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class KeyManager : MonoBehaviour
{
    public List<GameObject> viewOrders = new List<GameObject>();

    void Update ()
    {
        if(ClickMask.hasInstance())
        {
            return;
        }
        if(Input.GetKeyUp(KeyCode.Escape) == false)
        {
            return;
        }

        if(viewOrders.Count > 0)
        {
            GameObject go = viewOrders[viewOrders.Count - 1];
            // A destroyed GameObject compares equal to null, so a stale entry is skipped. Nothing
            // is passed down to the next view.
            if(go != null && go.GetComponent<DestroyWhenBackKey>() != null)
            {
                go.GetComponent<DestroyWhenBackKey>().onBackKey();
            }
        }
        else
        {
            // Each press cancels only one mode, and moving takes priority over choosing.
            if(BuildingSession.instance.isMovingBuilding)
            {
                BuildingSession.instance.isMovingBuilding = false;
                return;
            }
            else if(BuildingSession.instance.isChooseingBuilding)
            {
                BuildingSession.instance.isChooseingBuilding = false;
                return;
            }

            // The check keeps repeated presses from stacking quit alerts.
            if(!Alert.hasInstance)
            {
                Alert.Show(LM.getText("com@quitGame"), onQuitGame);
            }
        }

	}

    void onQuitGame (object p)
    {
        // Confirming quits only on Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.Quit ();
        }
    }

    public void addView (GameObject view)
    {
        if(viewOrders == null)
        {
            return;
        }

        // Removing first keeps each view in the list once and moves a view added again to the top.
        removeView(view);
        viewOrders.Add(view);
    }

    public void removeView (GameObject view)
    {
        if(viewOrders == null)
        {
            return;
        }
        viewOrders.Remove(view);
    }

    void OnDestroy ()
    {
        // With the list nulled, removeView calls from views destroyed afterwards return early.
        viewOrders = null;
    }
}
