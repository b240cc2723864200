/*
 * Shows or hides a kingdom marker's detail info and new icon based on the world zoom level,
 * checked once per second by a coroutine started in Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class KingdomInfoRender : MonoBehaviour 
{
	void Start () 
	{
        _zoomControler = GameObject.Find("World").GetComponent<ZoomControler>();
        _detail = this.transform.Find("detailInfo").gameObject;
        _newIcon = this.transform.Find("newIcon").gameObject;

        StartCoroutine(checkZoom());
	}

    /// <summary>
    /// The wait comes before the first check, so for the first second both objects keep their
    /// prefab state. A zoom ratio above 1.25 hides them.
    /// </summary>
    IEnumerator checkZoom()
    {
        while (true)
        { 
            yield return new WaitForSeconds(1);
            if (_zoomControler != null)
            {
                if (_zoomControler.getZoomRatio() > 1.25f)
                {
                    _detail.SetActive(false);
                    _newIcon.SetActive(false);
                }
                else
                {
                    _detail.SetActive(true);
                    _newIcon.SetActive(true);
                }
            }
        }
    }

	void Update () 
	{
	}

    public WorldKingdom kingdom;
    private GameObject _detail;
    private ZoomControler _zoomControler;
    private GameObject _newIcon;
}
