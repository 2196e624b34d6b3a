/*
 * Makes this sprite visible when an object tagged "人物" collides with it, and activates the spring
 * object if one is assigned.
 */
using UnityEngine;

public class Show : MonoBehaviour
{
    private SpriteRenderer _sprite;
    public GameObject spring;
    void Start()
    {
        _sprite = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.collider.tag.Equals("人物"))
        {
            _sprite.enabled = true;
            if (spring != null)
            {
                spring.SetActive(true);
            }
        }
    }
}
