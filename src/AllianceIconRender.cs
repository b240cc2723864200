/*
 * Renders one alliance icon choice in a list. Its data is the icon number, used to build the
 * sprite path, and the item marks itself selected when that number matches the alliance's
 * union_pic, or when it is 1 and the user has no alliance.
 */
using UnityEngine;

using UnityEngine.UI;


public class AllianceIconRender : ARender
{
    protected override void refreshView() {

        int id = (int)data;
        if (LoginService.Instance.loginInfo.union_data != null)
        {
            if (id == LoginService.Instance.loginInfo.union_data.union_pic)
            {
                transform.parent.GetComponent<SimpleVList>().refreshSelectedRender(gameObject);
            }
        }
        else if(id == 1)
        {
            transform.parent.GetComponent<SimpleVList>().refreshSelectedRender(gameObject);
        }
        this.GetTImage("icon").sprite = TResources.loadSprite("icon/alliance/slogan/" + id);

    }



    public override void onSelect() {

        base.onSelect();

        // Selection is shown by enabling the background Image and drawing the icon in full color;
        // onDisSelect hides the background and grays the icon.
        GetComponent<Image>().enabled = true;

        this.GetTImage("icon").color = Color.white;

    }



    public override void onDisSelect() {

        base.onDisSelect();

        GetComponent<Image>().enabled = false;

        this.GetTImage("icon").color = Color.gray;

    }

}
