/*
 * Moves a platform back and forth between pointA and pointB and carries the player along. Flip
 * aims at whichever point is farther away on x, and Update steps toward it and flips on arrival.
 * When a grounded player lands, it becomes a child of the board, and its saved parent is restored
 * when it leaves.
 */
using UnityEngine;

public class MoveBoard : MonoBehaviour
{
    [Header("移动的坐标位置")]
    public Transform pointA;
    public Transform pointB;
    public float speed;
    private Transform _point;
    private Rigidbody2D _r2d;


    private Transform _playerTransform;
    private void Start()
    {
        Flip();
        _r2d = GetComponent<Rigidbody2D>();
    }


    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, _point.position, speed * Time.deltaTime);

        // Only x is compared, so coming within 0.01 on x counts as arrival even if y still
        // differs.
        if (Mathf.Abs(_point.position.x - transform.position.x) < 0.01)
        {
            Flip();
        }
    }

    private void Flip()
    {
        float pa = pointA.position.x;
        float pb = pointB.position.x;
        float x = transform.position.x;

        pa = Mathf.Abs(x - pa);
        pb = Mathf.Abs(x - pb);

        // On a tie the board heads for pointB.
        _point = pa > pb ? pointA : pointB;
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.collider.tag.Equals("人物"))
        {
           var player= FindObjectOfType<Player>();
            if (player.IsGround())
            {
                _playerTransform = player.transform.parent;
                player.transform.parent = transform;
            }

        }
    }


    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.collider.tag.Equals("人物"))
        {

            FindObjectOfType<Player>().transform.parent = _playerTransform;
        }
    }
}
