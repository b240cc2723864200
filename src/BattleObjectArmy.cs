using UnityEngine;

/// <summary>
/// A marching army on the world map; followedByCam is set while the camera follows it
/// (FollowTarget), and it then keeps the camera on it as it moves.
/// </summary>
public class BattleObjectArmy : MonoBehaviour
{
    public bool followedByCam { get; set; }
}
