/*
 * On contact with an object tagged "人物", spawns obj at tf's position, gives it a downward impulse
 * of 8 through its Rigidbody2D, and destroys this trigger.
 */
using UnityEngine;

public class FallingTrap : MonoBehaviour
{
    public GameObject obj;
    public Transform tf;
    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("人物"))
        {
            var boardObj=Instantiate(obj, tf.position, Quaternion.identity);
            boardObj.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -8), ForceMode2D.Impulse);
            Destroy(gameObject);
        } 
    }
}
