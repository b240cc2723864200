/*
 * Exposes the most recently awakened GlobalCanvas through a static field, which is cleared on
 * destroy.
 */
using UnityEngine;

public class GlobalCanvas : MonoBehaviour {
    public static GlobalCanvas instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }
}
