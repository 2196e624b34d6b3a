/*
 * Sets the trail color from swatches. Start paints this Image with colorStr, SetTrailingColor
 * saves it and reloads the scene, and GetColor returns the saved color for other code.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TrailingColor : MonoBehaviour
{
    public string colorStr;
    public static string colorKey = "colorKey";

    Image _image;

    void Start()
    {
        _image = GetComponent<Image>();
        Color c;
        ColorUtility.TryParseHtmlString(colorStr, out c);
        _image.color = c;
    }

    void Update()
    {

    }

    public void SetTrailingColor()
    {
        PlayerPrefs.SetString(colorKey, colorStr);
        PlayerPrefs.Save();
        // Reloading the scene makes objects that call GetColor at start pick up the new color.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public static Color GetColor()
    {
        string s = PlayerPrefs.GetString(colorKey);
        // An unset key falls back to #A0EEE1.
        if (s.Equals(""))
        {
            Color color;
            ColorUtility.TryParseHtmlString("#A0EEE1", out color);
            return color;
        }
        Color c;
        ColorUtility.TryParseHtmlString(s, out c);
        return c;
    }
}
