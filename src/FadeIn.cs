/*
 * Fades a SpriteRenderer from transparent to opaque white over 30 frames, then removes only this
 * component.
 */
using UnityEngine;
using System.Collections;

public class FadeIn : MonoBehaviour {

	// Use this for initialization
    void Start () {
        StartCoroutine(tick());
    }

    IEnumerator tick()
    {
        SpriteRenderer s = this.GetComponent<SpriteRenderer>();
        s.color = new Color(1, 1, 1, 0);
        float frameCount = 30;
        for (int i = 1; i <= frameCount; i++)
        {
            // The alpha steps through i/30, so frame 1 gives about 0.033 and frame 30 gives 1.
            s.color = new Color(1, 1, 1, i / frameCount);
            yield return null;
        }
        Destroy(this);
    }
	
}
