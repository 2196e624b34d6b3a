/*
 * Once an object tagged "人物" enters the trigger, moves obj toward point at moveSpeed units per
 * second each frame. The flag is never cleared, and MoveTowards stops obj at point.
 */
using UnityEngine;

public class MoveTrap : MonoBehaviour
{

    public Transform point, obj;

    public float moveSpeed;

    private bool isTrigger;
    void Start()
    {

    }

    void Update()
    {
        if (isTrigger)
            obj.position = Vector2.MoveTowards(obj.position, point.position, moveSpeed * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("人物"))
        {
            Debug.Log("触发!");
            isTrigger = true;
        }
    }
}
