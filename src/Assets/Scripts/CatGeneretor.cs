/*
 * Spawns cat prefabs on a rate and pattern set by the countdown in GameDirector.timer: one
 * left-side cat per interval while 21 to 30 seconds remain, then also a background cat from the
 * right, with shorter intervals as time runs out.
 */
using System;
using UnityEngine;

public class CatGeneretor : MonoBehaviour
{
    public GameObject catPrefab;
    /// <summary>
    /// Seconds between spawns; the later branches lower it to 1.2 and then 0.9, so each new rate
    /// applies from the spawn after the one that set it.
    /// </summary>
    float span = 1.5f;
    /// <summary>
    /// Time since the last spawn; reset only when a cat is spawned.
    /// </summary>
    float delta = 0;

    void Update()
    {
        this.delta += Time.deltaTime;
        if (this.delta > this.span && 20 < GameDirector.timer && GameDirector.timer <= 30)//制限時間30秒
        {
            this.delta = 0;
            GameObject go = Instantiate(catPrefab);
            go.transform.Rotate(0,0, UnityEngine.Random.Range(-10f, 40f), Space.Self);//猫の発射角度（x,y,z）
            go.transform.position = new Vector2(UnityEngine.Random.Range(-13f, -11f), UnityEngine.Random.Range(-1f, 4f));
        }
        else if (this.delta > this.span && 10 < GameDirector.timer && GameDirector.timer <= 20)
        {
            span = 1.2f;
            this.delta = 0;
            GameObject go = Instantiate(catPrefab);
            GameObject backCat = Instantiate(catPrefab);
            backCat.layer = 7;//背景にある猫オブジェクトに設定してあるレイヤーを代入
            go.transform.Rotate(0, 0, UnityEngine.Random.Range(-5f, 35f), Space.Self);
            go.transform.position = new Vector2(UnityEngine.Random.Range(-13f, -11f), UnityEngine.Random.Range(-1f, 4f));
            // Turning 180 degrees about the world Y axis makes transform.right point toward -x, so
            // the force CatController adds at start sends this cat leftward from x 14 to 16.
            backCat.transform.Rotate(0,180, UnityEngine.Random.Range(-5f, 20f), Space.World);
            backCat.transform.position = new Vector2(UnityEngine.Random.Range(14f, 16f), UnityEngine.Random.Range(0f, 5f));
        }
        else if (this.delta > this.span && 0 < GameDirector.timer && GameDirector.timer <= 10)
        {
            span = 0.9f;
            this.delta = 0;
            GameObject go = Instantiate(catPrefab);
            GameObject backCat = Instantiate(catPrefab);
            backCat.layer = 7;//背景にある猫オブジェクトに設定してあるレイヤーを代入
            go.transform.Rotate(0, 0, UnityEngine.Random.Range(-5f, 35f), Space.Self);
            go.transform.position = new Vector2(UnityEngine.Random.Range(-13f, -11f), UnityEngine.Random.Range(-1f, 4f));
            backCat.transform.Rotate(0, 180, UnityEngine.Random.Range(-5f, 20f), Space.World);
            backCat.transform.position = new Vector2(UnityEngine.Random.Range(14f, 16f), UnityEngine.Random.Range(-1f, 4f));
        }
    }
}
