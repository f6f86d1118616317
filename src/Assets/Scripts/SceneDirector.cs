/*
 * Button handlers load the game or title scene by name or quit the application, and pressing
 * Escape also quits while this component is active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneDirector : MonoBehaviour
{
    public void OnStartClick()//シーン遷移（ゲームシーン）
    {
        SceneManager.LoadScene("GameScene");
    }

    public void OnTitleClick()//シーン遷移（タイトルへ）
    {
        SceneManager.LoadScene("TitleScene");
    }

    public void OnEscapeClick()//ゲーム終了
    {
        Application.Quit();
    }

    private void Update()//ゲーム終了（ESCキーでも終了）
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
