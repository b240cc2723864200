/*
 * Shows a frame and arrow hint once more than 30 seconds have passed since startCheck while
 * KeyManager reports no open views. startCheck resets the timer and restarts the polling
 * coroutine. OnEnable restarts a coroutine that was started before, and loading a level hides the
 * hint and stops polling.
 */
using System.Collections;
using UnityEngine;

public class ClickHomeBtnHint : MonoBehaviour
{
    private GameObject _frame;
    private GameObject _arrow;
    private float _startTime;
    private Coroutine _cor;

    private void Start()
    {
        _frame = transform.Find("frame").gameObject;
        _arrow = transform.Find("arrow").gameObject;
        _frame.SetActive(false);
        _arrow.SetActive(false);
    }

    public void startCheck()
    {
        if (_cor != null)
        {
            StopCoroutine(_cor);
        }
        // The 30 second window counts from this call, and the timer is not reset when the object
        // is re-enabled.
        _startTime = Time.time;
        _cor = StartCoroutine(check());
    }

    /// <summary>
    /// Unity stops coroutines when the object is disabled, so a check that was started before is
    /// restarted here.
    /// </summary>
    void OnEnable()
    {
        if (_cor != null)
        {
            StopCoroutine(_cor);
            _cor = StartCoroutine(check());
        }
    }

    //调用LoadLevel 关闭
    void OnLevelWasLoaded(int level)
    {
        if (_frame != null)
        {
            _frame.SetActive(false);
        }
        if (_arrow != null)
        {
            _arrow.SetActive(false);
        }
        if (_cor != null)
        {
            StopCoroutine(_cor);
            _cor = null;
        }
    }

    IEnumerator check()
    {
        while (true)
        {
            // haveUI stays true when no object tagged KeyManager exists, so in that case the hint
            // never appears.
            bool haveUI = true;
            GameObject keyM = GameObject.FindGameObjectWithTag("KeyManager");
            if (keyM != null && keyM.GetComponent<KeyManager>().viewOrders.Count <= 0)
            {
                haveUI = false;
            }
            if (Time.time - _startTime > 30 && !haveUI)
            {
                if (_frame != null)
                {
                    _frame.SetActive(true);
                }
                if (_arrow != null)
                {
                    _arrow.SetActive(true);
                }
                // Once the hint is shown, polling ends; it is hidden again only by a level load.
                break;
            }
            // Yielding a plain number resumes on the next frame, so the check runs every frame.
            yield return 1f;
        }
    }
}
