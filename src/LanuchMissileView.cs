/*
 * Launch dialog listing every tactics unit the player holds as LanuchMissileRender rows inside a
 * SimpleVList. Each row change sends ON_MISSILE_NUM_CHANGE, which makes the view recount the
 * chosen missiles and refresh the count, flight-time and buff texts. go collects the rows with a
 * non-zero choice, checks distance and corps limits, sends the launch request and then closes the
 * dialog.
 */
using data;

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LanuchMissileView : MonoBehaviour
{
    private Text _numTxt;
    public MapCityNode data;

	public static LanuchMissileView create()
	{
		GameObject p = Resources.Load<GameObject>("ui/battle/LanuchMissileView");
		GameObject go = GameObject.Instantiate(p) as GameObject;

		return go.GetComponent<LanuchMissileView>();
	}
	
	void Start ()
    {
        List<DefenceInfo> la = DefenceSystemService.GetInstance.GetTacticsUnitList();
        this.transform.Find("mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(la);

        // The empty notice shows when the unit list has no entries.
        this.transform.Find("emptyTxt").gameObject.SetActive(la.Count <= 0);
        _numTxt = this.GetTText("infoPanel/armyTxt");

        LanughMissileSession.GetInstance.addEventListener("ON_MISSILE_NUM_CHANGE", onChange);

        // This call fills the count and time texts once at open, before any row has raised the
        // event.
        onChange(null);
    }

    private void updateMarchTime()
    {
        float time = flyTime;
        float buffPersentage = CalBuffUtil.getMissileSpeedTecBuff() / 10000f;

        // With nothing chosen, the time shows ??? because there is no chosen unit to take a speed
        // from.
        if (getMissiles().Count <= 0)
        {
           this.GetTText("Button/timeTxt").text = LM.getText("com@time:", "???");

        }
        else
        {
            this.GetTText("Button/timeTxt").text = LM.getText("com@time:", DateUtil.getTimeStr((int)time));
        }
        // A buff of 1500 shows as 15%.
        this.GetTText("Button/buffTxt").text = LM.getText("com@goodBuff:", (buffPersentage * 100) + "%");
    }

    void OnDestroy()
    {
        LanughMissileSession.GetInstance.removeEventListener("ON_MISSILE_NUM_CHANGE", onChange);
    }

    private void onChange(TEvent obj)
    {
        int totalNum = 0;
        // The total counts every held unit, while the numerator counts only the amounts chosen in
        // the rows.
        DefenceSystemService.GetInstance.GetTacticsUnitList().ForEach(p => {
            totalNum += p.num;
        });
        _numTxt.text = LM.getText("com@count:",this.getMissilesNum() + "/" + totalNum);
        updateMarchTime();
    }

    private float flyTime
    {
        get
        {
            float buff = CalBuffUtil.getMissileSpeedTecBuff() / 10000f;

            float totalTime = (WorldDistance.getRealMarchTime(LoginService.Instance.userPosition, data.position, buff, true, slowestUnitMoveSpeed));

            return totalTime;
        }
    }

    public void go()
    {
        List<ArmyDesc> list = getMissiles();

        if (list.Count <= 0)
        {
            Alert.Show(null, LM.getText("com@chooseAtLeastOneMissile"), null);

            return;
        }

        if (!WorldDistance.canMarch(LoginService.Instance.userPosition,data.position))
        {
            Alert.Show(null, LM.getText("com@toFarToLaunch"), null);

            return;
        }


        // Armies already out and source armies both count toward the corps limit. Launching is
        // refused once their sum reaches the maximum.
        int count = LoginService.Instance.loginInfo.home_user_data.army_info.out_army.Count +
            LoginService.Instance.loginInfo.home_user_data.army_info.source_army.Count;


        if (count >= CalBuffUtil.getMaxCorpsNum())
        {
            Alert.Show(null, LM.getText("com@tooMuchCrops2"), null);

            return;
        }

        int uid = LoginService.Instance.userID;

        // getMissiles is called again here, and it rebuilds the same list from the rows' current
        // choices.
        BattleService.Instance.reqLanuchMissile(getMissiles(),uid,LoginService.Instance.userPosition,data.position);

        SoundManager.playSound(this.GetComponent<TAudioSource>().clip, 0);

        close();
    }

    public List<ArmyDesc> getMissiles()
    {
        List<ArmyDesc> list = new List<ArmyDesc>();

        LanuchMissileRender[] rs = this.transform.Find("mask/list").GetComponentsInChildren<LanuchMissileRender>();

        for (int i = 0; i < rs.Length; i++)
        {
            if (!(rs[i].data is DefenceInfo))
            {
                continue;
            }

            ArmyDesc vo = new ArmyDesc();
            
            vo.soldier_num = rs[i].choosedNum;
            vo.soldier_type = (rs[i].data as DefenceInfo).id;

            // Rows with a zero choice are left out, so an empty result means nothing was picked.
            if (vo.soldier_num > 0)
            {
                list.Add(vo);
            }
            
        }

        return list;
    }

    public int slowestUnitMoveSpeed
    {
        get
        {
            List<BattleUnitVO> arr = new List<BattleUnitVO>();
            this.getMissiles().ForEach(p =>
            {
                arr.Add(BattleUnitProxy.instance.getUnitVOByID(p.soldier_type));
            });

            // Sorts ascending by moveSpeed, so element 0 is the slowest chosen unit, which sets
            // the flight time. With nothing chosen, the property returns 100.
            arr.Sort((p1, p2) =>
            {
                return p1.moveSpeed > p2.moveSpeed ? 1 : (p1.moveSpeed < p2.moveSpeed ? -1 : 0);
            });

            if (arr.Count > 0)
            {
                return arr[0].moveSpeed;
            }

            return 100;
        }
    }

    public int getMissilesNum()
    {
        int num = 0;
        LanuchMissileRender[] rs = this.transform.Find("mask/list").GetComponentsInChildren<LanuchMissileRender>();

        for (int i = 0; i < rs.Length; i++)
        {
            // Sums the choices of all rows that have data, including rows whose data is not a
            // DefenceInfo.
            if (rs[i].data != null)
            {
                num += rs[i].choosedNum;
            }
        }

        return num;
    }
	
	public void close ()
    {
        GameObject.Destroy(this.gameObject);
	}

}
