/*
 * Measures and shows the frame rate. Update counts frames and, every half second of real time,
 * divides the count by the elapsed time. OnGUI writes the latest value in blue above 50, yellow
 * above 40 and red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class FpsUi : MonoBehaviour
{
    public Text fps;

    static float fpsNum;//使用静态字段，游戏开始即一直运行
    float gameLastInterval;//上次检测帧率的时间
    static int numFrames = 0;//使用静态字段
    float fpsUpdateTime = 0.5f;//秒

    private void Update()
    {
        FPS();
    }

    private void Awake()
    {
        Application.targetFrameRate = 120;
    }

    private void OnGUI()
    {
        if (fpsNum > 50)
        {
            fps.color = new Color(0, 0.51f, 1);
        }
        else if (fpsNum > 40)
        {
            fps.color = new Color(1, 1, 0);
        }
        else
        {
            fps.color = new Color(1, 0, 0);
        }
        fps.text = Lang.GetLangText("游戏帧率:","FPS:")+ fpsNum.ToString("000");
    }
    void FPS()
    {
        numFrames++;
        if (Time.realtimeSinceStartup > gameLastInterval + fpsUpdateTime)
        {
            // For example, 30 frames over 0.6 s gives 50, which is shown yellow because the blue
            // test is strictly greater than 50.
            fpsNum = numFrames / (Time.realtimeSinceStartup - gameLastInterval);
            numFrames = 0;
            gameLastInterval = Time.realtimeSinceStartup;
        }
    }
}
