/*
 * Turns off the ScrollRect while a ClickMask exists at Start. It then checks each frame and turns
 * scrolling back on once the mask is gone.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableScrollWhenTuto : MonoBehaviour
{
    bool check = false;

    void Start ()
    {
        if(ClickMask.hasInstance())
        {
            GetComponent<ScrollRect>().enabled = false;
            check = true;
        }
    }

    void Update ()
    {
        // check is never reset, so after the mask goes the ScrollRect is set enabled again on
        // every frame.
        if(check == false)
        {
            return;
        }

        if(ClickMask.hasInstance() == false)
        {
            if(GetComponent<ScrollRect>() != null)
            {
                GetComponent<ScrollRect>().enabled = true;
            }
        }
    }
}
