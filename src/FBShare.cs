/*
 * When the FBButton-tagged object is clicked, opens a Facebook feed dialog in the browser. The
 * query is built from the public share fields and the current score in MemoryScript.
 */
using UnityEngine;
[System.Serializable]
public class FBShare : MonoBehaviour
{
    public string AppID;
    public string Link;
    public string Picture;
    public string Name;
    public string Caption;
    public string Description;
    public FBShare()
    {
        
        this.AppID = "YOUR_FACEBOOK_APP_ID";
        this.Link = "https://play.google.com/store/apps/details?id=com.evdelix.cubes&hl=en";
        this.Picture = "http://imageshack.us/scaled/landing/843/gh4o.png";
        this.Name = "My New Score";
        // This caption holds the score at construction time; ShareScoreOnFB rebuilds it so the
        // shared text uses the score at click time.
        this.Caption = "I just got +" + MemoryScript.CurrentScore + "  score friends! Can you beat it?";
        this.Description = "Enjoy fun, free games! Challenge yourself or share with friends. Fun and easy-to-use game.";
    }
	public virtual void OnMouseDown()
	{
        if (this.gameObject.tag == "FBButton")
        {
            ShareScoreOnFB();
        }
	}
    public virtual void ShareScoreOnFB()
    {
        Caption = "I just got " +MemoryScript.CurrentScore+ "score friends! Can you beat it?";
        // Only Name, Caption and Description pass through ReplaceSpace; the other values go into
        // the URL unchanged.
        Application.OpenURL("https://www.facebook.com/dialog/feed?" + "app_id=" + AppID + "&link=" + Link + "&picture=" + Picture + "&name=" + ReplaceSpace(Name) + "&caption=" + ReplaceSpace(Caption) + "&description=" + ReplaceSpace(Description) + "&redirect_uri=https://facebook.com/");
    }
    public virtual string ReplaceSpace(string val)
	{
		// Encodes spaces only, so "My New Score" becomes "My%20New%20Score". Other characters are
		// left as they are, and a null argument throws.
		return val.Replace(" ", "%20");
	}
	public virtual void Main()
	{
	}
}
