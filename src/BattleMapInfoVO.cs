/*
 * Holds the current selection of a battle map node, one kind at a time. Assigning a non-null node
 * of any kind first clears all five fields, so at most one stays set. Assigning null clears only
 * that one field and leaves any other kind in place.
 */
using UnityEngine;
using data;

public class BattleMapInfoVO
{
    MapCityNode _cityInfo;
    public MapCityNode cityInfo
    {
        get{return _cityInfo;}
        set{
            // The reset has to run before the store below. Reversing the order would wipe the
            // value just assigned.
            if(value != null) {
                reset();
            }
            _cityInfo = value;
        }
    }
    MapSouceNode _sourceInfo;
    public MapSouceNode sourceInfo
    {
        get{return _sourceInfo;}
        set{
            if(value != null) {
                reset();
            }
            _sourceInfo = value;
        }
    }
    MapCampNode _campInfo;
    public MapCampNode campInfo
    {
        get{return _campInfo;}
        set{
            if(value != null) {
                reset();
            }
            _campInfo = value;
        }
    }
    MapCenterNode _miracleNode;
    public MapCenterNode miracleNode
    {
        get{return _miracleNode;}
        set{
            if(value != null) {
                reset();
            }
            _miracleNode = value;
        }
    }
    MapMonsterNode _monsterNode;
    public MapMonsterNode monsterNode
    {
        get{return _monsterNode;}
        set{
            if(value != null) {
                reset();
            }
            _monsterNode = value;
        }
    }

    /// <summary>
    /// Sets all five backing fields to null directly, bypassing the setters. Each setter also calls
    /// it for every non-null assignment.
    /// </summary>
    public void reset()
    {
        _cityInfo = null;
        _campInfo = null;
        _sourceInfo = null;
        _miracleNode = null;
        _monsterNode = null;
    }
}
