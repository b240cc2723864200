/*
 * Draws one map mark in a list row, with icon, title and position text, and saves the mark through
 * MapMarkService. Awake caches the child widgets, and onSetData draws at once and then clears the
 * inherited _needRefreshView flag.
 */
using System;
using UnityEngine.UI;

public class MailPositionRender : ARender
{
	private Image m_pTypeImage;

	private Text m_pNameText;

	private Text m_pPositionText;

	public MailPositionRender()
	{
    }

	private void Awake()
	{
		this.m_pTypeImage = this.GetTImage("Image_Type");
		this.m_pNameText = this.GetTText("Text_Name");
		this.m_pPositionText = this.GetTText("Text_Position");
	}

	protected override void onSetData()
	{
		this.refreshView();
		this._needRefreshView = false;
	}

	protected override void refreshView()
	{
		MapMarkVO mapMarkVO = this.data as MapMarkVO;
		if (mapMarkVO != null)
		{
			this.m_pTypeImage.sprite = TResources.loadSprite(mapMarkVO.iconStr, "png");
			this.m_pNameText.text = mapMarkVO.title;
			this.m_pPositionText.text = mapMarkVO.posStr;
		}
		else
		{
			// Data that is not a MapMarkVO, null included, destroys the whole row.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public void OnPositionClick()
	{
	}

	public void OnSaveBtnClick()
	{
		MapMarkService.instance.addMapMark(this.data as MapMarkVO);
	}
}
