/*
 * List item that shows an icon, a name and a value, taken from either an AwardInfo or a string
 * array of two or three entries. Start caches the three child components. refreshView, overriding
 * ARender, picks its branch by the runtime type and length of data.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

public class ResourcePanelRender : ARender
{
    private Image img;
    private Text nameTxt;
    private Text valueTxt;

    public ResourcePanelRender()
    {
    }

    private void Start()
    {
        this.img = base.transform.Find("Image").GetComponent<Image>();
        this.nameTxt = base.transform.Find("nameTxt").GetComponent<Text>();
        this.valueTxt = base.transform.Find("valueTxt").GetComponent<Text>();
    }

    /// <summary>
    /// Data that is neither an AwardInfo nor a string array of two or three entries leaves the item
    /// unchanged.
    /// </summary>
    protected override void refreshView()
    {
        if (this.data is AwardInfo)
        {
            AwardInfo data = this.data as AwardInfo;
            // Both award branches take the icon and name from AwardVO. A source-recover award
            // leaves the value empty; any other award shows "x " followed by its param.
            if (data.type != AwardType.AWARD_SOURCE_RECOVER)
            {
                AwardVO tvo = new AwardVO(data);
                this.img.sprite = TResources.loadSprite(tvo.icon, "png");
                this.nameTxt.text = tvo.name;
                this.valueTxt.text = "x " + data.param;
            }
            else
            {
                AwardVO tvo2 = new AwardVO(data);
                this.img.sprite = TResources.loadSprite(tvo2.icon, "png");
                this.nameTxt.text = tvo2.name;
                this.valueTxt.text = string.Empty;
            }
        }
        if (this.data is string[])
        {
            // Two entries are a resource ID and an amount; the ID forms both the icon path and the
            // "com@ResourceName" text key.
            if ((this.data as string[]).Length == 2)
            {
                string[] strArray = new string[2];
                strArray = this.data as string[];
                // When tech 0x7c6 is finished but 0x7c7 is not, resource "5" hides this item,
                // though its texts are still filled in below.
                if (AcademyService.instance.getTecFinished(0x7c6) && !AcademyService.instance.getTecFinished(0x7c7))
                {
                    if (strArray[0] == "5")
                    {
                        base.transform.gameObject.SetActive(false);
                    }
                }
                base.GetTUI<Image>("Image").sprite = TResources.loadSprite("icon/resource/" + strArray[0], "png");
                base.transform.Find("nameTxt").GetComponent<Text>().text = LM.getText("com@ResourceName" + strArray[0]);
                base.transform.Find("valueTxt").GetComponent<Text>().text = strArray[1];
            }
            else if ((this.data as string[]).Length == 3)
            {
                string[] strArray2 = new string[3];
                strArray2 = this.data as string[];
                // Three entries are icon, name and value. An icon string longer than three
                // characters is used as a full path; a shorter one such as "12" becomes
                // "icon/forge/material/12".
                string str = (strArray2[0].Length > 3) ? strArray2[0] : ("icon/forge/material/" + strArray2[0]);
                base.GetTUI<Image>("Image").sprite = TResources.loadSprite(str, "png");
                base.transform.Find("nameTxt").GetComponent<Text>().text = strArray2[1];
                base.transform.Find("valueTxt").GetComponent<Text>().text = strArray2[2];
            }
        }
    }
}
