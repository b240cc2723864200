/*
 * The back key hides ChatOptionView instead of destroying the object, without the base class's
 * checks.
 */
using UnityEngine;

public class HideWhenBackKey : DestroyWhenBackKey
{
    public override void onBackKey()
    {
        GetComponent<ChatOptionView>().hide();
    }
}
