/*
 * Decodes a base64 image string into a Texture2D exposed by the image property; an empty string
 * marks the result failed and leaves image null.
 */
using UnityEngine;


public class IOSImagePickResult : ISN_Result {
	
	private Texture2D _image;
	public IOSImagePickResult(string ImageData) :base(true) {

		if(ImageData.Length == 0)  {
			m_bIsSucceeded = false;
			return;
		}

		byte[] ImageDataBytes = System.Convert.FromBase64String(ImageData);
		// LoadImage replaces this 1x1 size with the decoded image's own dimensions.
		_image = new Texture2D(1, 1);
		_image.LoadImage(ImageDataBytes);
		_image.hideFlags = HideFlags.DontSave;

		if(!IOSNativeSettings.Instance.DisablePluginLogs) {
			DebugUtil.Log("IOSImagePickResult: w" + _image.width + " h: " + _image.height);
		}
	}


	
	public Texture2D image {
		get {
			return _image;
		}
	}
	
}
