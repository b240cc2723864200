/*
 * Hides its object at once, then hides it again three seconds after each time it is enabled.
 */
using UnityEngine;

public class DisableSelfDelay : MonoBehaviour {

	private float diableTime = 3f;

    void Awake ()
    {
        disableSelf();
    }

    void OnEnable ()
    {
        // Cancelling first restarts the three-second timer when the object is re-enabled early.
        CancelInvoke("disableSelf");
        Invoke("disableSelf",diableTime);
    }

    void disableSelf()
    {
        gameObject.SetActive(false);
    }
}
