/*
 * Fires a needle straight up at speed up on each left click, playing the shoot sound.
 */
using UnityEngine;

public class Shooter : MonoBehaviour
{
     public GameObject needlePrefab;
    public AudioSource player;
    public AudioClip shootClip;
    public float up;


    
    void Update()
    {
        // A zero time scale means the ending screen is showing, so clicks then fire nothing.
        if(Input.GetMouseButtonDown(0)&&Time.timeScale!=0)
        {
            GameObject needle = Instantiate(needlePrefab,transform.position,Quaternion.identity);
            player.PlayOneShot(shootClip);
            needle.GetComponent<Rigidbody2D>().velocity = Vector2.up*up;

        }
    }
}
