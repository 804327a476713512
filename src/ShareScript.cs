/*
 * Opens a share or rating link when one of the tagged social buttons is clicked. The WhatsApp and
 * mail messages include the current score from MemoryScript.
 */
using UnityEngine;
[System.Serializable]
public class ShareScript : MonoBehaviour
{
    public string sms_number;
    public string email_address;
    public ShareScript()
    {
    }
    public virtual void OnMouseDown()
    {
        if (this.gameObject.tag == "WhatsappButton")
        {
            // The message text is escaped, so its spaces and "&" stay in the text parameter.
            Application.OpenURL("whatsapp://send?text=" + System.Uri.EscapeDataString(" Woow.. i am playing a awesome game CUBES. You must try this one.My score is  " + MemoryScript.CurrentScore + " You can get the Game  on the link   https://play.google.com/store/apps/details?id=com.evdelix.cubes&hl=en"));
           
            print("Clicked");
        }else if (this.gameObject.tag == "MailButton")
        {
            // The body goes through EscapeDataString so its spaces and reserved characters stay
            // inside the body parameter; the subject is fixed.
            Application.OpenURL("mailto:"+email_address+"?subject=Email&body=" + System.Uri.EscapeDataString(" Woow.. i am playing a awesome game CUBES. You must try this one.My score is  " + MemoryScript.CurrentScore + " You can get the Game  on the link  https://play.google.com/store/apps/details?id=com.evdelix.cubes&hl=en "));
            print("Clicked");
        }else if (this.gameObject.tag == "SmsButton")
        {
            // Opens the SMS app for sms_number with no message text, so the score is not sent this
            // way.
            Application.OpenURL("sms:"+sms_number);
        }
        else if (this.gameObject.tag == "RateButton")
        {
            // Opens the game's listing through the market: scheme handled by the Android store
            // app.
            Application.OpenURL("market://details?id=com.evdelix.cubes&hl=en");
        }
    }
    public virtual void Main()
    {
    }
}
