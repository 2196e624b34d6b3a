/*
 * Shows the text object through Enable and hides it through Stop.
 */
using UnityEngine;

public class SceneAnimation : MonoBehaviour
{
    public GameObject text;
    
    public void Stop()
    {
        text.SetActive(false);
    }

    public void Enable()
    {
        text.SetActive(true);
    }
}
