using UnityEngine;
using UnityEngine.UI;

public class Top : MonoBehaviour
{
    private GridLayoutGroup group;

    // Start is called before the first frame update
    void Start()
    {
        // Caches the GridLayoutGroup on this same object once at Start.
        group = GetComponent<GridLayoutGroup>();
       
    }

}
