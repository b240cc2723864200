/*
 * A holder for battle sound clips assigned in the inspector; it has no behaviour.
 */
using UnityEngine;

public class BattleArmySound : MonoBehaviour {

	public AudioClip nukeExplode;
	public AudioClip missileExplode;
	public AudioClip armyFight;
	public AudioClip heroFight;
}
