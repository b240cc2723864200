/*
 * Fills one list row from a ResocBuildDataVO, showing its order, growth and amount as plain
 * integers; any other data type fails the cast.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class InformationRender : ARender
{
    protected override void refreshView()
    {
        ResocBuildDataVO resock = data as ResocBuildDataVO;
        transform.Find("Lv/LvTxt").GetComponent<Text>().text = resock.order.ToString();
        transform.Find("PerHour/PerHourTxt").GetComponent<Text>().text = resock.growth.ToString();
        transform.Find("Capacity/CapacityTxt").GetComponent<Text>().text = resock.amount.ToString();
    }
}
