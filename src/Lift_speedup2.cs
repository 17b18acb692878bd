using UnityEngine;

/// <summary>
/// Lift that stays still until a Player touches it, then moves vertically at speed. Leaving sets
/// the velocity back to zero and stops the sound.
/// </summary>
public class Lift_speedup2 : MonoBehaviour {
    public Rigidbody2D rigid;
    public float speed;
    float plus;
	public AudioSource audi;
	bool stop;
    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()
    {
        rigid.velocity = new Vector2(0, plus);
    }

    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
			// OnCollisionStay2D fires on every physics step, so stop keeps the sound from
			// restarting during one contact.
			if(stop==false){
				audi.Play();
				stop = true;
			}
            plus = speed;
        }
    }
    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
			audi.Stop();
			stop = false;
            plus = 0;
        }
    }
}
