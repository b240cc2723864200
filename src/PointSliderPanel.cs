/*
 * Shows progress toward three point thresholds as three chained sliders. Each slider covers the
 * span from the previous threshold up to its own.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PointSliderPanel : MonoBehaviour
{
    #region 字段
    private Slider m_pPoint1Slider;
    private Slider m_pPoint2Slider;
    private Slider m_pPoint3Slider;
    private Text m_pPoint1Text;
    private Text m_pPoint2Text;
    private Text m_pPoint3Text;
	#endregion

	#region 方法
    
	private void Awake()
    {
        m_pPoint1Slider = transform.Find("Slider_1").GetComponent<Slider>();
        m_pPoint1Text = transform.Find("Text_1").GetComponent<Text>();
        m_pPoint2Slider = transform.Find("Slider_2").GetComponent<Slider>();
        m_pPoint2Text = transform.Find("Text_2").GetComponent<Text>();
        m_pPoint3Slider = transform.Find("Slider_3").GetComponent<Slider>();
        m_pPoint3Text = transform.Find("Text_3").GetComponent<Text>();
    }

    public void SetPoint(List<int> pPointList, ulong ulNowPoint)
    {
        // Exactly three thresholds are required; any other count hides the panel.
        if (pPointList.Count != 3)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        m_pPoint1Text.text = pPointList[0].ToString("N0");
        m_pPoint2Text.text = pPointList[1].ToString("N0");
        m_pPoint3Text.text = pPointList[2].ToString("N0");

        // The ranges chain as 0 to t1, t1 to t2 and t2 to t3, and every slider gets the same
        // value, which Slider clamps to its range. With thresholds 100, 500 and 1000 and 300
        // points, slider 1 is full, slider 2 is half full and slider 3 is empty.
        m_pPoint1Slider.minValue = 0;
        m_pPoint2Slider.minValue = pPointList[0];
        m_pPoint3Slider.minValue = pPointList[1];

        m_pPoint1Slider.maxValue = pPointList[0];
        m_pPoint2Slider.maxValue = pPointList[1];
        m_pPoint3Slider.maxValue = pPointList[2];

        // The ulong is converted to float, the type Slider uses for its value.
        m_pPoint1Slider.value = ulNowPoint;
        m_pPoint2Slider.value = ulNowPoint;
        m_pPoint3Slider.value = ulNowPoint;
    }

    #endregion
}
