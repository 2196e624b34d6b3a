/*
 * Destroys the current children and fills this transform with ten new copies of obj, appending the
 * given number to each copy's Text. Start builds the list with 1, and GetGameRecord rebuilds it
 * with another number.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameRecord : MonoBehaviour
{
    public GameObject obj;

    void Start()
    {
        BuildGameRecord(1);
    }

    private void Update()
    {
    }

    public void GetGameRecord(int i)
    {
        BuildGameRecord(i);
    }

    private void BuildGameRecord(int v)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < 10; i++)
        {
            var item = Instantiate(obj, transform);
            var text = item.GetComponentInChildren<Text>();
            text.text += v;
        }
    }
}
