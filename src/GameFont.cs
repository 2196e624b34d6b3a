/*
 * On start, sets the assigned font on every Text that FindObjectsOfType returns, then calls
 * Music.SetMusic.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameFont : MonoBehaviour
{
    [Header("font")]
    public Font font;

    private void Start()
    {
        SetFont();
        Music.SetMusic();
    }

    private void SetFont()
    {
        var texts = FindObjectsOfType<Text>();

        foreach (var v in texts)
        {
            v.font = font;
        }
    }
}
