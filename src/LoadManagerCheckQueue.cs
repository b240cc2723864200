/*
 * Calls hCallAction every nTime milliseconds while the LoadManager instance reports loading, and
 * destroys its own GameObject at the first check after loading stops; DontDestroyOnLoad keeps it
 * alive across scene changes.
 */
using UnityEngine;
using System;

public class LoadManagerCheckQueue : MonoBehaviour
{

	private float m_fTotalTime = 0.0f;

	[HideInInspector()]
	public Action hCallAction = null;

	[HideInInspector()]
	public int nTime = 50;

	void Awake()
	{
		DontDestroyOnLoad(this);
	}

	// Update is called once per frame
	void Update ()
	{
		if ( m_fTotalTime >= nTime )
		{
			m_fTotalTime = 0.0f;
			if ( TInstance<LoadManager>.GetInstance.bIsLoading )
			{
				if ( hCallAction != null )
				{
					hCallAction();
				}
			}
			else
			{
				Destroy ( this.gameObject ) ;
			}
		}
		
		// deltaTime is in seconds, so multiplying by 1000 puts the total in milliseconds, the same
		// unit as nTime.
		m_fTotalTime += Time.deltaTime * 1000;
	}
}
