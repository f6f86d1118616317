/*
 * Runs the game headless: the top-level line feeds command-line words to Play and prints each line
 * it yields. SceneManager calls Build on every scene load to refill GameObject.scene. Play fires
 * each command's click or key, steps Time.Frame in 0.02 s frames and reports the scene and its
 * texts.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Unityの役をする
Play(args).ToList().ForEach(Console.WriteLine);

public partial class Program
{
    public static IEnumerable<string> Play(IEnumerable<string> commands)
    {
        // Play is an iterator, so this reset runs only once enumeration starts, clearing a quit
        // left from an earlier run.
        Application.hasQuit = false;
        SceneManager.build = Build;
        SceneManager.LoadScene("TitleScene");
        foreach (var command in commands.TakeWhile(_ => !Application.hasQuit))
        {
            var director = All<SceneDirector>().First();
            // A non-numeric word leaves 0 and gives one frame; "0.02" also gives one, as the 0.01
            // margin absorbs float drift.
            float.TryParse(command, out var seconds);
            switch (command)
            {
                case "start": director.OnStartClick(); break;
                case "title": director.OnTitleClick(); break;
                case "quit": director.OnEscapeClick(); break;
                case "esc": Input.down = KeyCode.Escape; break;
                case "click": All<CatController>().FirstOrDefault()?.OnClick(); break;
            }
            do
            {
                Time.Frame(0.02f);
            }
            while ((seconds -= 0.02f) > 0.01f);
            var texts = All<Text>().ToArray();
            yield return texts.Length == 0 ? SceneManager.loaded
                : $"{SceneManager.loaded} | {texts[0].text} | {texts[1].text} | cats: {All<CatController>().Count()}"
                + (texts[2].gameObject.activeSelf ? " | final " + texts[2].text : "");
        }
    }

    public static IEnumerable<T> All<T>() => GameObject.scene.SelectMany(gameObject => gameObject.components.OfType<T>());

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static void Build(string sceneName)
    {
        Add<SceneDirector>();
        if (sceneName == "GameScene")
        {
            var director = Add<GameDirector>();
            foreach (var field in new[] { "score", "time", "final" })
            {
                // Text objects are created as score, time, final, so this order fixes the
                // texts[0], [1] and [2] that Play reads.
                typeof(GameDirector).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(director, Add<Text>());
            }
            var catPrefab = Add<Rigidbody2D>().gameObject;
            catPrefab.AddComponent<CatController>();
            // Out of the scene, the prefab is never ticked or counted by All; only CatGeneretor
            // keeps a reference.
            GameObject.scene.Remove(catPrefab);
            Add<CatGeneretor>().catPrefab = catPrefab;
        }
    }
}
