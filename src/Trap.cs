/*
 * Calls Die on the Player component of any object tagged "人物" that enters this trigger.
 */
using UnityEngine;

public class Trap : MonoBehaviour
{
    private void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if ("人物".Equals(other.tag))
        {
            other.GetComponent<Player>().Die();
        }
    }
}
