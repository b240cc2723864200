/*
 * Background tile that shows a mountain sprite chosen by the node's 1-based bgID, so bgID 1 uses
 * bgSprites[0].
 */
using UnityEngine;

public class BattleObjectMountain : BattleObjectBg {
    
    public BattleObjectMountain(){
    }
    
    private void Awake(){
        _bgSprite = GetComponent<SpriteRenderer>();
    }
    
    public override void refreshView(){
        _invalidate = false;
        Sprite s = bgSprites[this.data.bgID - 1];
        _bgSprite.sprite = s;
    }
}
