/*
 * Button background sprites, one per colour, assigned in the inspector.
 */
using UnityEngine;

public class BtnImgs : MonoBehaviour {
	public Sprite blueBtn;
	public Sprite yellowBtn;
	public Sprite greenBtn;
	public Sprite redBtn;
	public Sprite purpleBtn;
}
