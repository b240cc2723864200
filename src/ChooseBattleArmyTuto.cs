/*
 * Shows a one-time, four-step tutorial over the troop selection screen, advanced by mouse presses
 * and finished by writing the troopTuto key to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseBattleArmyTuto : MonoBehaviour
{
	private Text _txt;
	private int step=1;

	void Start () {

		// Starts hidden until startCheck shows it.
		this.GetComponent<CanvasGroup>().alpha=0;
		//new user cn only onetime

		if(LoginService.Instance.loginInfo.home_user_data.hero_count.army_action_times>0 
		   || PlayerPrefs.HasKey("troopTuto")
		   || BattleTroopSession.instance.getArmySource().Count==0
		   )
		{
			this.gameObject.SetActive(false);
			return ;
		}
	
		_txt=this.GetTText("txtPanel/Text");

		Invoke("startCheck",0.05f);
	}
	
	private void startCheck()
	{
		this.GetComponent<CanvasGroup>().alpha=1;
		refresh();

	}

	/// <summary>
	/// Any press advances a step; reaching step 5 ends the tutorial.
	/// </summary>
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			step++;
			refresh();
		}

	}

	private void refresh()
	{
		if(step>=5)
		{
			onFinish();
			return;
		}

		// Restarts the current animation from the beginning so each step replays it.
		int hashcode=transform.Find("txtPanel").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).nameHash;
		transform.Find("txtPanel").GetComponent<Animator>().Play(hashcode,0,0);
		
		
		GameObject frame1=transform.Find("frame1").gameObject;
		GameObject frame2=transform.Find("frame2").gameObject;
		
		frame1.SetActive(false);
		frame2.SetActive(false);

		_txt.text=LM.getText("com@troopTuto"+step);
		
		// Step 1 shows no frame, step 2 the second frame, steps 3 and 4 the first.
		if(step==2)
		{
			frame2.SetActive(true);
		}
		else if(step==3)
		{
			frame1.SetActive(true);
		}
		
		if(step==4)
		{
			frame1.SetActive(true);
		}
	}

	private void onFinish()
	{
		PlayerPrefs.SetInt("troopTuto",1);
		this.gameObject.SetActive(false);
	}
}
