/*
 * Component whose empty Start method adds no behaviour.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class ResourceBuilding : MonoBehaviour
{
    void Start ()
    {		
    }
}
