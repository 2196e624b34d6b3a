/*
 * Turns on this object's SpriteRenderer when an object tagged "人物" enters its trigger, making the
 * trap visible.
 */
using UnityEngine;

public class SpeedTrap : MonoBehaviour
{
    public bool flip;
    private bool _isPlayer;

    private SpriteRenderer _sprite;

    private void Awake()
    {
        _sprite = GetComponent<SpriteRenderer>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("人物"))
        {
            _sprite.enabled = true;
        }
    }

}
