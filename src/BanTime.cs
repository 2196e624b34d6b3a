/*
 * Keeps the button disabled for t seconds after start, then enables it. Once enabled, and while k
 * is 1, it rechecks each frame that there is game money and that the player has used fewer than
 * three ads.
 */
using UnityEngine;
using UnityEngine.UI;

public class BanTime : MonoBehaviour
{


    private Button button;

    public float t = 2f;

    public bool b = false;

    public static BanTime Instance;

    public int k = 0;

    private void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (b && k == 1)
        {
            button.interactable = StartManager.GetGameMoney() > 0 && Player.Instance.adsCount<3;
        }


        if (b)
            return;
        // The countdown runs only until b is set, so it stops after the first enable.
        if ((t -= Time.deltaTime) <= 0f)
        {
            button.interactable = true;
            b = button.interactable;
        }
    }
}
