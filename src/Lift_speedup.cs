using UnityEngine;

/// <summary>
/// Vertical lift that moves four times faster while a Player stays in contact and returns to normal
/// speed when the Player leaves. It destroys itself after ten seconds.
/// </summary>
public class Lift_speedup : MonoBehaviour
{
    public Rigidbody2D rigid;
    public float speed;
    float plus = 1;

    // Use this for initialization
    void Start()
    {
        Invoke("a", 10f);
    }

    void FixedUpdate()
    {
        // With speed 2, the velocity is 2 when the lift is empty and 8 with the Player on it.
        rigid.velocity = new Vector2(0, speed * plus);
    }

    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            plus = 4;
        }
    }
    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            plus = 1;
        }
    }
    void a()
    {
        Destroy(this.gameObject);
    }
}
