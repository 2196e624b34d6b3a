/*
 * Writes the six given strings, in parameter order, into the six Text fields, so callers pass text
 * that is already formatted.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopInfo : MonoBehaviour
{
    public Text index, progress, time, dead, reset, phone;


    public void SetText(string i,string p,string t,string d,string r,string phoneInfo)
    {
        index.text = i;
        progress.text = p;
        time.text = t;
        dead.text = d;
        reset.text = r;
        phone.text = phoneInfo;
    }
}
