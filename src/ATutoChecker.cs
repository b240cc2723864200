using UnityEngine;

/// <summary>
/// Starts a side tutorial: every frame while it is not done, when the subclass's canStart holds
/// the checker adds a TutoManager to its object starting at minStep. The tutorial counts as done
/// once minStep is among the player's saved steps (base_info.step_list); the checker then stops.
/// </summary>
public class ATutoChecker : MonoBehaviour
{
    protected virtual bool canStart
    {
        get { return false; }
    }

    protected virtual int minStep
    {
        get { return 0; }
    }

    /// <summary>
    /// A screen is open (a view in the KeyManager's list, or an alert) that the tutorial would
    /// cover.
    /// </summary>
    protected bool haveBadUI
    {
        get
        {
            if (Alert.hasInstance)
            {
                return true;
            }
            GameObject keyManager = GameObject.FindGameObjectWithTag("KeyManager");
            return keyManager != null && keyManager.GetComponent<KeyManager>() != null && keyManager.GetComponent<KeyManager>().viewOrders.Count > 0;
        }
    }

    /// <summary>
    /// Another tutorial runs, or the main tutorial is not finished yet.
    /// </summary>
    protected bool isDoingOtherTuto
    {
        get { return TutoManager.currentTutoID != 0 || !TutoConfigProxy.instance.isCompleteTuto; }
    }

    public bool isDone
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return false;
            }
            return LoginService.Instance.loginInfo.home_user_data.base_info.step_list.IndexOf(minStep) >= 0;
        }
    }

    void Update()
    {
        if (isDone)
        {
            enabled = false;
            return;
        }
        if (!canStart)
        {
            return;
        }
        TutoManager manager = gameObject.AddComponent<TutoManager>();
        manager.startStep = minStep;
        TutoManager.currentTutoID = minStep;
    }
}
