using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Building-move mode of the city, built in code: while the "MoveBuildControler" object with its
/// "DoneBtn" is up, BuildingSession.isMovingBuilding is set so a tapped building is picked up to
/// be moved; "DoneBtn" or the back key (or the object going) ends the mode.
/// </summary>
public class MoveBuildControler : MonoBehaviour
{
    public static void create()
    {
        new GameObject("MoveBuildControler").AddComponent<MoveBuildControler>();
    }

    void Awake()
    {
        BuildingSession.instance.isMovingBuilding = true;
        gameObject.AddComponent<DestroyWhenBackKey>();

        ViewBuildUtil.AddButton(transform, "DoneBtn", LM.getText("com@OK"), OnDoneBtnClick);
    }

    public void OnDoneBtnClick()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        BuildingSession.instance.isMovingBuilding = false;
        BuildingSession.instance.selectedBuildingArea = null;
    }
}
