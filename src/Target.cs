using UnityEngine;

public class Target : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        // speed is degrees per second about z; a negative value reverses direction.
        transform.Rotate(new Vector3(0, 0, speed * Time.deltaTime));
    }
}
