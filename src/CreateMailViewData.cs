/*
 * Carries a mail, the view before it and a view to close.
 */
using UnityEngine;

public class CreateMailViewData
{
	public GameObject pCloseView;

	public MailVO pMailVO;

	public GameObject pPreView;

	public CreateMailViewData()
	{
	}
}
