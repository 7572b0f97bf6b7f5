/*
 * Plays clips from Resources/Sound by name. Effects play through Effect_sound's AudioSource, and
 * music loops through this object's own AudioSource, starting with main_song at Start.
 */
using UnityEngine;

public class audio_controll : MonoBehaviour
{
    public GameObject Effect_sound;

    void Start()
    {
        main_song();
    }

    void Effect(string name)
    {
        AudioSource src = Effect_sound.GetComponent<AudioSource>();
        src.clip = Resources.Load<AudioClip>("Sound/" + name);
        // Changing the clip replaces any effect that is still playing, so effects cut each other
        // off.
        src.Play();
    }

    void Bgm(string name)
    {
        AudioSource src = GetComponent<AudioSource>();
        src.clip = Resources.Load<AudioClip>("Sound/" + name);
        src.loop = true;
        src.Play();
    }

    public void btn_1() { Effect("btn_1"); }
    public void cha_ching() { Effect("cha_ching"); }
    public void eatting() { Effect("eatting"); }
    public void levelup() { Effect("levelup"); }
    public void main_song() { Bgm("main_song"); }
    public void pdu_song() { Bgm("pdu_song"); }
}
