using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exposes a public sprite list on a GameObject.
/// </summary>
public class SpritesList:MonoBehaviour{
	public List<Sprite> list;
}
