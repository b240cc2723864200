/*
 * Carries one troop candidate's sort keys and session index for auto-selection.
 */
using UnityEngine;

public class TroopOrderVO
{
	public int id;
	public int power;
	public int num;
	public int level;
	public int type;

	public int index;
}
