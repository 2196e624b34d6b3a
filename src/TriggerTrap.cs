/*
 * While an object tagged "人物" is in the trigger, spawns obj at pointTf, copies isMove into its
 * Bullet component, and destroys this trigger.
 */
using UnityEngine;

public class TriggerTrap : MonoBehaviour
{
    public Transform pointTf;
    public GameObject obj;

    public bool isMove;
    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag.Equals("人物"))
        {
            var bullet = Instantiate(obj, pointTf.position, Quaternion.identity);
            bullet.GetComponent<Bullet>().isMove = isMove;
            Destroy(gameObject);
        }
    }
}
