using UnityEngine;

public class CatController : MonoBehaviour
{
    float force = 700;
    Rigidbody2D rigid2D;
    // Use this for initialization
    void Start()
    {
        rigid2D = GetComponent<Rigidbody2D>();
        // Start runs after the spawner sets the rotation, so the push follows the cat's launch
        // angle.
        rigid2D.AddForce(transform.right * force);
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y < -10f)
        {
            Destroy(this.gameObject);
        }
    }

    public void OnClick()
    {
        GameDirector.count++;
        Destroy(this.gameObject);
    }
}
