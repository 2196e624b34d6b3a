/*
 * When an object tagged "人物" enters the trigger, hides this sprite and destroys the linked obj,
 * leaving this object in place.
 */
using UnityEngine;

public class DestroyTrap : MonoBehaviour
{
    public GameObject obj;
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
            GetComponent<SpriteRenderer>().enabled = false;
            Destroy(obj);
        }
    }
}
