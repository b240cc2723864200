using UnityEngine;

/// <summary>
/// Holds a sound clip on a view (set in the editor); LanuchMissileView plays it through
/// SoundManager on launch.
/// </summary>
public class TAudioSource : MonoBehaviour
{
    public AudioClip clip;
}
