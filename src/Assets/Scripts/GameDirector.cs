/*
 * Counts the shared timer down from 30, one step per second, and writes the score and time texts
 * each frame, showing the final score only at 0.
 */
using UnityEngine;
using UnityEngine.UI;//UI操作
using UnityEngine.SceneManagement;//シーンを管理

public class GameDirector : MonoBehaviour
{
    public static int count = 0;//キャッチ数を管理
    public static int timer = 30;//制限時間

    float delta;
    [SerializeField]
    Text score;
    [SerializeField]
    Text time;
    [SerializeField]
    Text final;
    void Start()
    {
        // Static fields outlive scene reloads, so they are reset for each game.
        count = 0;
        timer = 30;
    }

    void Update()
    {
        delta += Time.deltaTime;
        if (delta > 1 && timer > 0)
        {
            delta = 0;
            timer--;
        }
        score.text = "Score : " + count.ToString();
        time.text = "Time : " + timer.ToString() + "s";

        final.text = score.text;
        final.gameObject.SetActive(timer == 0);
    }
}
