/*
 * Fills a list row from a two-element string array: element 0 becomes the label text, and element
 * 1 picks which marker image is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALAuthorityRender : ARender
{
    protected override void refreshView ()
    {
        string[] data = this.data as string[];
        transform.Find( "Text" ).GetComponent<Text>().text = data[0];
        // Only the exact string "1" shows trueImg; any other value shows falseImg.
        if (data[1] == "1")
        {
            transform.Find( "falseImg" ).gameObject.SetActive( false );
            transform.Find( "trueImg" ).gameObject.SetActive( true );
        }
        else
        {
            transform.Find( "falseImg" ).gameObject.SetActive( true );
            transform.Find( "trueImg" ).gameObject.SetActive( false );
        }
    }
}
