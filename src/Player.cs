/*
 * Counts deaths and ad revivals under UiManager's PlayerPrefs keys. A raised shield absorbs one
 * Die call; otherwise Die records the death and deactivates the player, which PlayerShield undoes
 * while raising the shield and both ad counts.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public static Player Instance;

    public int adsCount;

    private bool _shield;
    private Rigidbody2D _r2d;

    private void Awake()
    {
        Instance = this;
        _r2d = GetComponent<Rigidbody2D>();
    }

    public bool IsGround()
    {
        // Grounded means vertical velocity is exactly zero.
        return _r2d.velocity.y == 0;
    }

    public void Die()
    {
        if (_shield)
        {
            _shield = false;
            return;
        }
        PlayerPrefs.SetInt(UiManager.die, PlayerPrefs.GetInt(UiManager.die) + 1);
        PlayerPrefs.Save();
        gameObject.SetActive(false);
    }

    public void PlayerShield()
    {
        gameObject.SetActive(true);
        _shield = true;
        adsCount++;
        PlayerPrefs.SetInt(UiManager.adsKey, UiManager.GetAdsCount() + 1);
        PlayerPrefs.Save();
    }
}
