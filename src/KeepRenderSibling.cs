/*
 * Holds only the keepInFirst flag, which defaults to true.
 */
using UnityEngine;

public class KeepRenderSibling : MonoBehaviour 
{
	public bool keepInFirst = true;
}
