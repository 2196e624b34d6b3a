using UnityEngine;

public class UiAnimation : MonoBehaviour
{
    public float height, width, animationTime;

    private float timeSpeed;

    private Vector3 defaultVector3;

    // Start is called before the first frame update
    void Start()
    {
        // animationTime must be nonzero. The object starts offset by (width, height) and slides
        // back. For example, width 100 over 0.5 s moves 200 per second.
        timeSpeed = 1 / animationTime;
        defaultVector3 = transform.position;
        transform.position = new Vector2(transform.position.x + width, transform.position.y + height);
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Mathf.Abs(width) > Mathf.Abs(height) ? Mathf.Abs(width) : Mathf.Abs(height);
        transform.position = Vector2.MoveTowards(transform.position, defaultVector3, distance * timeSpeed * Time.deltaTime);

    }
}
