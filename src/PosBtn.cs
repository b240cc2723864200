using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// A position link in a view: shows the position and, when clicked, closes the view and centres the
/// world map on it (or opens the world map there).
/// </summary>
public class PosBtn : MonoBehaviour
{
    private Position _pos;

    public Position pos
    {
        get { return _pos; }
        set
        {
            _pos = value;
            Text txt = GetComponentInChildren<Text>();
            if (txt != null)
            {
                txt.text = PositionUtil.getStr(value);
            }
        }
    }

    public void onClick()
    {
        if (_pos == null)
        {
            return;
        }
        MoveToTile.pos = _pos;
        GameObject world = GameObject.FindGameObjectWithTag("GlobalWorld");
        if (world != null && world.GetComponent<CenterATile>() != null)
        {
            world.GetComponent<CenterATile>().center(_pos);
        }
        else
        {
            LoadLevelView.show("BattleScene");
        }
        new DestroyAllPopupViewsCommand().excute(null);
    }
}
