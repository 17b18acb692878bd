/*
 * Turns a 2D body in 90-degree steps: it spins at Speed, and on reaching 90 degrees it plays SE,
 * snaps to the next of 90, 180, 270 or 360, and rests for RotateTime.
 */
using UnityEngine;

public class kaitenblock : MonoBehaviour {

	public Rigidbody2D rigid;

	public float Speed;
	float z;
	float orizin;

	public float RotateTime =2.0f;

	bool stop = false;

	public AudioSource audi;
	public AudioClip SE;
	float z2 = 90.0f;
	int i = 1;

	void Start () {

		orizin = rigid.rotation;

	}

	void FixedUpdate(){

		if (!stop) {
			z = orizin - rigid.rotation;
			rigid.angularVelocity = Speed;
		}


		if (Mathf.Abs(z) >= z2 && !stop) {

			audi.PlayOneShot (SE);
		
			rigid.angularVelocity = 0.0f;
			rigid.rotation = z2*i;
			i++;

			if(i==5){
				i=1;
			}

			orizin = rigid.rotation;
			stop = true;

			Invoke ("a", RotateTime);
		
		}

	}

	void a(){
		stop = false;
	}

}
