/*
 * The black list screen. create instantiates its prefab from Resources. Start sets the localized
 * title and schedules refreshView, which is empty, about 0.015 seconds later.
 */
using UnityEngine;

public class BlackListView : MonoBehaviour
{
    public BlackListView()
    { }

    public static BlackListView create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/setting/" + "BlackListView");
        GameObject pGameObject = GameObject.Instantiate(pPrefab) as GameObject;
        return pGameObject.GetComponent<BlackListView>();
    }	

	void Start () {
        LM.setText(this.GetTText("ViewTopUI/nameTxt"), "com@BlackList");
        // Cancelling first leaves at most one pending refreshView call if Start's scheduling runs
        // again.
        CancelInvoke("refreshView");
        Invoke("refreshView", 0.015f);
	}

    void refreshView()
    { }
}
