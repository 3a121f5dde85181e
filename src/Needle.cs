/*
 * Handles one fired needle: hitting the target pins it there, scores a point and plays effects,
 * and hitting another needle ends the game.
 */
using UnityEngine;

public class Needle : MonoBehaviour
{
    public GameObject ps;
    public Transform pos;
    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "needle")
        {
            GameManager.instance.showEnding();
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "target")
        {
            rb.velocity = Vector2.zero;
            // Parenting to the target makes the stuck needle turn with it.
            transform.parent = other.transform;
            GameManager.instance.showScore();
            // Expects at least two child objects, with the Animator on the second.
            this.gameObject.transform.GetChild(1).GetComponent<Animator>().SetTrigger("fade");
            // The particle effect is removed one second after it spawns.
            Destroy(Instantiate(ps,pos.position,Quaternion.identity),1);
        }
    }

}
