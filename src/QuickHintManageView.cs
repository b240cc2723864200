using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quick hints in the city, built in code: a root "QuickHintManageView" with a "Toggle_BuildingName"
/// (names shown over the buildings, PlayerPrefs "showBuildingName", 0 hides; the buildings read it
/// when they draw) and a "CloseBtn".
/// </summary>
public class QuickHintManageView : MonoBehaviour
{
    private Toggle m_pToggle;

    public static QuickHintManageView Create()
    {
        GameObject pObject = new GameObject("QuickHintManageView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<QuickHintManageView>();
    }

    public void InitView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;

        GameObject pToggle = new GameObject("Toggle_BuildingName");
        pToggle.transform.SetParent(transform, false);
        m_pToggle = pToggle.AddComponent<Toggle>();
        m_pToggle.isOn = !(PlayerPrefs.HasKey("showBuildingName") && PlayerPrefs.GetInt("showBuildingName") == 0);
        m_pToggle.onValueChanged.AddListener(OnToggleChange);

        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    public void OnToggleChange(bool bIsOn)
    {
        PlayerPrefs.SetInt("showBuildingName", bIsOn ? 1 : 0);
        PlayerPrefs.Save();
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}
