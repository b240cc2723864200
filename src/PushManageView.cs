using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Notification settings per category, built in code: a root "PushManageView" with one
/// "Push_&lt;key&gt;" button per category (its "Text" the present setting) and a "CloseBtn". A click
/// steps the category through 3 (sound and vibration), 2 (vibration), 1 (off), kept in
/// PlayerPrefs "pushM_&lt;key&gt;" (LocalNotificationVO reads them); the server is told the new
/// settings (push_flag 1 while any category is on, param the values in category order).
/// </summary>
public class PushManageView : MonoBehaviour
{
    public static readonly string[] CATEGORY_ARR = new string[] { "Production", "Repair", "Mission", "Troop", "Forge", "SWeapon", "Prize", "Buff" };

    public static PushManageView create()
    {
        GameObject pObject = new GameObject("PushManageView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<PushManageView>();
    }

    public static int GetPushFlag(string strCategory)
    {
        string strKey = "pushM_" + strCategory;
        return PlayerPrefs.HasKey(strKey) ? PlayerPrefs.GetInt(strKey) : 3;
    }

    void Awake()
    {
        foreach (string strCategory in CATEGORY_ARR)
        {
            string strName = strCategory;
            ViewBuildUtil.AddButton(transform, "Push_" + strName, string.Empty, () => OnCategoryClick(strName));
            ShowFlag(strName);
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    private void ShowFlag(string strCategory)
    {
        int nFlag = GetPushFlag(strCategory);
        transform.Find("Push_" + strCategory + "/Text").GetComponent<Text>().text =
            LM.getText("PushManageView@Text_" + strCategory) + " : " + LM.getText(nFlag == 1 ? "com@no" : "com@yes") + (nFlag == 2 ? " " + LM.getText("PushManageView@Text_Vibrate") : string.Empty);
    }

    public void OnCategoryClick(string strCategory)
    {
        int nFlag = GetPushFlag(strCategory) - 1;
        if (nFlag < 1)
            nFlag = 3;
        PlayerPrefs.SetInt("pushM_" + strCategory, nFlag);
        PlayerPrefs.Save();
        ShowFlag(strCategory);
        ReqPushOnOff();
    }

    private void ReqPushOnOff()
    {
        string[] arrFlags = new string[CATEGORY_ARR.Length];
        int nOn = 0;
        for (int i = 0; i < CATEGORY_ARR.Length; i++)
        {
            int nFlag = GetPushFlag(CATEGORY_ARR[i]);
            arrFlags[i] = nFlag.ToString();
            if (nFlag != 1)
                nOn = 1;
        }
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqPushOnOff;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_push_on_off = new CmdReqPushOnOff();
        pCsInfo.ext_info1.req_push_on_off.push_flag = nOn;
        pCsInfo.ext_info1.req_push_on_off.param = string.Join("|", arrFlags);
        SocketWrapper.Instance.SendData(pCsInfo);
        if (LoginService.Instance.loginInfo != null)
        {
            LoginService.Instance.loginInfo.home_user_data.base_info.push_flag = nOn;
        }
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}
