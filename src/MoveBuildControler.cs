using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Building-move mode of the city, built in code: while the "MoveBuildControler" object with its
/// "DoneBtn" is up, BuildingSession.isMovingBuilding is set so a tapped building is picked up to
/// be moved; "DoneBtn" (or the object going) ends the mode.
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

        GameObject pDone = new GameObject("DoneBtn");
        pDone.transform.SetParent(transform, false);
        pDone.AddComponent<Button>().onClick.AddListener(OnDoneBtnClick);
        GameObject pLabel = new GameObject("Text");
        pLabel.transform.SetParent(pDone.transform, false);
        pLabel.AddComponent<Text>().text = LM.getText("com@OK");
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
