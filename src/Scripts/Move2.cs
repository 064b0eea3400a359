/*
 * Second piece, driven like Move but with every step scaled by the negated speed, so the same keys
 * move it the opposite way. It freezes while Move.veriColl1 is false, and it publishes veriColl2
 * and pFinal2 as static flags for Move and Ponto_Final.
 */
using UnityEngine;

public class Move2 : MonoBehaviour {
    public float speed;
    public static bool veriColl2;

    public GameObject worm1;
    public GameObject worm2;

    public float speed1;
    public float speed2;
    public float speed3;
    public float speed4;

    public static bool pFinal2;


    void OnCollisionEnter2D( Collision2D coll)
    {
        if (coll.gameObject.tag == "Obstaculo")
        {
            veriColl2 = false;
        }

        if (coll.gameObject.tag == "Player")
        {
            // A hit on another player piece destroys both assigned worm objects rather than
            // loading a scene.
            Destroy(worm1);
            Destroy(worm2);
            speed = 0;
        }

        if (coll.gameObject.tag == "Chegada")
        {
            pFinal2 = true;
        }
    }

	// Use this for initialization
	void Start () {

        veriColl2 = true;
        // pFinal2 is static and keeps its value across scene loads, so it is cleared on each
        // Start.
        pFinal2 = false;
		
	}
	
	// Update is called once per frame
	void Update () {

        
        // This piece stops while the first piece is blocked by an obstacle.
        if (Move.veriColl1 == false)
        {
            speed = 0;
        }
       
        else
        {
            if (Input.GetKey(KeyCode.D))
            {
                speed1 = 0.1f;
                if (veriColl2 == false)
                {
                    speed1 = 0;
                }
                // With speed1 at 0.1, right times -0.1 gives (-0.1, 0), so D moves this piece
                // left.
                transform.Translate(Vector2.right * -speed1);
            }
            veriColl2 = true;

            if (Input.GetKey(KeyCode.A))
            {
                speed2 = 0.1f;
                if (veriColl2 == false)
                {
                    speed2 = 0;
                }
                transform.Translate(-Vector2.right * -speed2);
            } 
            veriColl2 = true;

            if (Input.GetKey(KeyCode.W))
            {
                speed3 = 0.1f;
                if (veriColl2 == false)
                {
                    speed3 = 0;
                }
                transform.Translate(Vector2.up * -speed3);
            }
            veriColl2 = true;

            if (Input.GetKey(KeyCode.S))
            {
                speed4 = 0.1f;
                if (veriColl2 == false)
                {
                    speed4 = 0;
                }
                transform.Translate(-Vector2.up * -speed4);
            }
            veriColl2 = true;
        }
	}
}
