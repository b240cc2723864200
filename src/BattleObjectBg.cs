using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the map background objects (mountains, ...): one of bgSprites, chosen by data.bgID
/// (1-based), is drawn by _bgSprite. Setting data marks the view and the next Update redraws it.
/// </summary>
public class BattleObjectBg : MonoBehaviour
{
    /// <summary>
    /// Which background picture a tile shows.
    /// </summary>
    public class BgData
    {
        public int bgID;
    }

    public List<Sprite> bgSprites = new List<Sprite>();

    protected SpriteRenderer _bgSprite;

    protected bool _invalidate;

    private BgData _data;

    public BgData data
    {
        get { return _data; }
        set
        {
            if (value == _data)
            {
                return;
            }
            _data = value;
            _invalidate = true;
        }
    }

    protected virtual void Update()
    {
        if (_invalidate && _data != null)
        {
            refreshView();
        }
    }

    public virtual void refreshView()
    {
        _invalidate = false;
        if (_bgSprite == null)
        {
            _bgSprite = GetComponent<SpriteRenderer>();
        }
        if (_bgSprite != null && _data != null && _data.bgID >= 1 && _data.bgID <= bgSprites.Count)
        {
            _bgSprite.sprite = bgSprites[_data.bgID - 1];
        }
    }
}
