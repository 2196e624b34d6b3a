/*
 * Asks the SDK to show a banner, passing "0", when this object starts.
 */
using UnityEngine;

public class U8Banner : MonoBehaviour
{
    void Start()
    {
        SDKManager.Instance.ShowBanner("0");
    }

    void Update()
    {

    }
}
