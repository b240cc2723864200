/*
 * Closes its own view when the back key is pressed. Start registers the GameObject with the
 * scene's KeyManager, which calls onBackKey only on the most recently registered view. OnDestroy
 * unregisters it, so the next view down becomes the one that gets the back key.
 */
using UnityEngine;

public class DestroyWhenBackKey : MonoBehaviour
{
    private KeyManager _keyM;
    void Start ()
    {
        GameObject key = GameObject.FindGameObjectWithTag("KeyManager");
        // With no object tagged KeyManager, the view is never registered, so the back key never
        // reaches it.
        if(key == null)
        {
            DebugUtil.LogWarning("you should add a KeyManager GameObject in the scene");
            return;
        }
        _keyM = key.GetComponent<KeyManager>();
        _keyM.addView(gameObject);
    }

    public virtual void onBackKey ()
    {
        // Back presses are ignored while ClickMask is running or this component is disabled.
        if(ClickMask.running)
        {
            return;
        }
        if(!enabled)
        {
            return;
        }

        // Destroy takes effect at the end of the frame, so the PreView below can still be reached
        // and flagged.
        Destroy(gameObject);

        if(gameObject.GetComponent<PreView>() != null)
        {
            gameObject.GetComponent<PreView>().isBack = true;
        }
	}

    void OnDestroy ()
    {
        if(_keyM != null)
        {
            _keyM.removeView(gameObject);
        }
    }
}
