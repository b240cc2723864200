using UnityEngine;

/// <summary>
/// A figure walking on the map toward target at speed (world units per second); stopMove pauses
/// it for a while (e.g. while it plays its "hit" reaction).
/// </summary>
public class MovingAvatar : MonoBehaviour
{
    public Vector3 target;
    public float speed = 1f;
    public bool moving = false;

    private float _resumeTime;

    public bool isPaused
    {
        get { return Time.time < _resumeTime; }
    }

    public void stopMove(float seconds)
    {
        _resumeTime = Time.time + seconds;
    }

    void Update()
    {
        if (!moving || isPaused)
        {
            return;
        }
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if (transform.position == target)
        {
            moving = false;
        }
    }
}
