/*
 * Lets keys control the shared background-music player and keeps the speaker icon in step: M
 * toggles mute, and the arrow keys change volume in steps of 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolCtrl : MonoBehaviour
{
    public Image volumeImg;

    public Sprite normalSprite;
    public Sprite muteSprite;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.M))
        {
            BGM.instance.player.mute = !BGM.instance.player.mute;
            if (BGM.instance.player.mute)
            {
                volumeImg.sprite = muteSprite;
            }
            else
            {
                volumeImg.sprite = normalSprite;
            }
        }
        if(Input.GetKeyDown(KeyCode.UpArrow))
        {
            // AudioSource volume is clamped to 0..1, so after this step it is always above zero
            // and mute is cleared.
            BGM.instance.player.volume+=0.1f;
            if(BGM.instance.player.volume>0)
            {
                BGM.instance.player.mute = false;
                volumeImg.sprite = normalSprite;
            }
        }
        if(Input.GetKeyDown(KeyCode.DownArrow))
        {
            BGM.instance.player.volume -= 0.1f;
            // Clamping stops volume at zero, for example 0.1 goes to 0 here, which switches the
            // player to muted.
            if (BGM.instance.player.volume <= 0)
            {
                BGM.instance.player.mute = true;
                volumeImg.sprite = muteSprite;
            }
        }
    }
}
