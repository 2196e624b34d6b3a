/*
 * When an object tagged "人物" enters, activates tileMap and destroys this trigger.
 */
using UnityEngine;

public class TileTrigger : MonoBehaviour
{
    public GameObject tileMap;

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
            tileMap.SetActive(true);
            Destroy(gameObject);
        }
    }
}
