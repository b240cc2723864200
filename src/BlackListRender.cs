/*
 * The black list row renderer; its refresh and click handlers are empty.
 */
using UnityEngine;

public class BlackListRender : ARender
{
    public BlackListRender() : base()
    { }

    protected override void refreshView()
    {
    }

    public override void onClickRender()
    {

    }
}
