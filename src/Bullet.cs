/*
 * Shifts x by speed times deltaTime each frame, only while isMove is set.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public bool isMove;
    public float speed;

    void Update()
    {
        if (isMove)
            transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
    }
}
