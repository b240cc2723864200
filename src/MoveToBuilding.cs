using System;
using UnityEngine;

/// <summary>
/// On the main camera: moves it over a target (x, y; its depth stays) at speed world units per
/// second, kept inside the city (RestrainBoundaryForBuilding on "City"), then calls onComplete.
/// A tap stops the move (without onComplete) unless canInterruputByUser is off.
/// </summary>
public class MoveToBuilding : MonoBehaviour
{
    public bool canInterruputByUser { get; set; }

    private GameObject _target;
    private float _speed;
    private Action _onComplete;

    public MoveToBuilding()
    {
        canInterruputByUser = true;
    }

    public void moveToTarget(GameObject target, float speed, Action onComplete)
    {
        _target = target;
        _speed = speed;
        _onComplete = onComplete;
        if (target == null && onComplete != null)
        {
            onComplete();
        }
    }

    void Update()
    {
        if (_target == null)
        {
            return;
        }
        if (canInterruputByUser && Input.GetMouseButtonDown(0))
        {
            _target = null;
            _onComplete = null;
            return;
        }
        Vector3 dest = _target.transform.position;
        dest.z = transform.position.z;
        GameObject city = GameObject.Find("City");
        RestrainBoundary restrain = city != null ? city.GetComponent<RestrainBoundaryForBuilding>() : null;
        if (restrain != null)
        {
            dest = restrain.getRestrainedPos(GetComponent<Camera>(), dest);
        }
        transform.position = Vector3.MoveTowards(transform.position, dest, _speed * Time.deltaTime);
        if (Vector3.Distance(transform.position, dest) < 0.01f)
        {
            transform.position = dest;
            Action done = _onComplete;
            _target = null;
            _onComplete = null;
            if (done != null)
            {
                done();
            }
        }
    }
}
