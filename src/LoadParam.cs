/*
 * Carries one load's result to a completion callback: the file type, URL, caller parameter and
 * priority, plus a separate slot for each kind of loaded content.
 */
using UnityEngine ;

public class LoadParam
{
	public LoadFileType		eFileType ;

	public string			strURL ;

	public object			pParam ;

	public string			strText = string.Empty ;

	public Texture2D		pTexture2D ;

	public AssetBundle		pAssetBundle ;

	public string			strJsonData ;

	public byte[]			arrByte ;
	
    public AudioClip pAudioClip;

	public Object			pMainAsset ;

	public int				nPriority ;
}
