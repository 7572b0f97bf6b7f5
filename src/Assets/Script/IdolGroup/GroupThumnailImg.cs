/*
 * Draws one idol's thumbnail from the static Member_Numbers, which must be set before
 * SetCharacterImages is called. Hair and clothes use the trainee sprite while the idol still has
 * its basic item, and the idol sprite named by NewHair or NewClo otherwise. SetSpecial then shows,
 * for each special slot, a transparent sprite, an animation or a still image.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupThumnailImg : MonoBehaviour
{
    public static int IdolGroup_N;
    public static string Member_Numbers;
    public Image Head;
    public Image Clo;
    public Image SpHair;
    public Image SpClo;

    // draws the member Member_Numbers (front view); no member hides the thumbnail
    public void SetCharacterImages()
    {
        string Idol_N = Member_Numbers;
        if (string.IsNullOrEmpty(Idol_N))
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        // The idol number indexes the basic-item arrays. For idol "3" whose IdolHair3 equals
        // BCD_Basic_Hair[3], the head loads Train_hair/<that value>_b.
        int n = int.Parse(Idol_N);
        if (PlayerPrefs.GetString("IdolHair" + Idol_N) == MainPlayerprefs.BCD_Basic_Hair[n])
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + MainPlayerprefs.BCD_Basic_Hair[n] + "_b");
        else
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("NewHair" + Idol_N) + "_b");

        if (PlayerPrefs.GetString("IdolClo" + Idol_N) == MainPlayerprefs.BCD_Basic_Clo[n])
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + MainPlayerprefs.BCD_Basic_Clo[n] + "_a");
        else
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + PlayerPrefs.GetString("NewClo" + Idol_N) + "_a");

        SetSpecial(SpHair, PlayerPrefs.GetString("IdolSpHair" + Idol_N), "Sp_Hair", "Sh_co_3", "_b");
        SetSpecial(SpClo, PlayerPrefs.GetString("IdolSpClo" + Idol_N), "Sp_Clo", "Sc_co_0", "_a");
    }

    void SetSpecial(Image img, string id, string folder, string animated, string part)
    {
        Animator anim = img.GetComponent<Animator>();
        if (id.Length == 0)
        {
            // Turning the Animator off stops a controller set by an earlier call from driving this
            // image over the new sprite.
            anim.enabled = false;
            img.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        else if (id == animated)
        {
            anim.enabled = true;
            anim.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/" + folder + "/Anim/" + id);
        }
        else
        {
            anim.enabled = false;
            img.sprite = Resources.Load<Sprite>("Character/Idols/" + folder + "/" + id + part);
        }
    }
}
