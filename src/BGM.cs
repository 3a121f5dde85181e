/*
 * Keeps one background-music object alive across scene loads: the first copy becomes the shared
 * instance, later copies destroy themselves, and Start plays the clip.
 */
using UnityEngine;

public class BGM : MonoBehaviour
{
    public static BGM instance;
    public AudioSource player;
    public AudioClip bgm;
     void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        else if(instance != this)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }
    // Start is called before the first frame update
    void Start()
    {
        player.clip = bgm;
        player.Play();
    }
}
