/*
 * Loads the instructions prefab from Resources/ui/event and instantiates it. The close button
 * destroys that whole instance.
 */
using UnityEngine;

public class KingdomEventInfoView : MonoBehaviour
{
    #region 方法
    /// <summary>
    /// 新建KingdomEventInfoView
    /// </summary>
    public static KingdomEventInfoView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/event/KingdomEventInfoView");
        GameObject tem = GameObject.Instantiate(pPrefab) as GameObject;
        // Returns null if the prefab's root has no KingdomEventInfoView component.
        return tem.GetComponent<KingdomEventInfoView>();
    }

    /// <summary>
    /// 关闭KingdomEventInfoView
    /// </summary>
    public void OnCloseBtnClick()
    {
        Destroy(gameObject);
    }
    #endregion
}
