/*
 * Moves one player piece by 0.1 units per held W, A, S or D key each frame, and uses collisions to
 * block steps and to end the level. Static flags link it to Move2: each script stops its piece
 * while the other's collision flag is false, and pFinal1 tells Ponto_Final that this piece reached
 * its goal.
 */
using UnityEngine;

public class Move : MonoBehaviour {
    public float speed;
    public static bool veriColl1;

    public float speed1;
    public float speed2;
    public float speed3;
    public float speed4;

    public static bool pFinal1;

    public GameObject Worm1;

    /// <summary>
    /// Collision callbacks run in the physics step before Update, so a flag set here is seen by
    /// that frame's Update.
    /// </summary>
    void OnCollisionEnter2D( Collision2D coll )
    {
        if (coll.gameObject.tag == "Obstaculo")
        {
            veriColl1 = false;
            Debug.Log("Dale");
        }

        if(coll.gameObject.tag == "Player")
        {
            speed = 0;
            Application.LoadLevel("Game Over");
        }

        if (coll.gameObject.tag == "Chegada")
        {
            pFinal1 = true;
        }
        
    }

	// Use this for initialization
	void Start () {

        veriColl1 = true;
	}
	
	// Update is called once per frame
	void Update () {

       
        // Whether Move2's flag is still false at this point depends on which script's Update runs
        // first.
        if (Move2.veriColl2 == false)
        {
            speed = 0;
        }
        else
        {          

            if (Input.GetKey(KeyCode.D))
            {
                speed1 = 0.1f;
                if (veriColl1 == false)
                {
                    speed1 = 0;
                }
                transform.Translate(Vector2.right * speed1);
            }
            // Resetting after each key keeps one obstacle hit from blocking every later key and
            // frame.
            veriColl1 = true;

            if (Input.GetKey(KeyCode.A))
            {
                speed2 = 0.1f;
                if (veriColl1 == false)
                {
                    speed2 = 0;
                }
                transform.Translate(-Vector2.right * speed2);
            }
            veriColl1 = true;

            if (Input.GetKey(KeyCode.W))
            {
                speed3 = 0.1f;
                if (veriColl1 == false)
                {
                    speed3 = 0;
                }
                transform.Translate(Vector2.up * speed3);
            }
            veriColl1 = true;

            if (Input.GetKey(KeyCode.S))
            {
                speed4 = 0.1f;
                if (veriColl1 == false)
                {
                    speed4 = 0;
                }
                transform.Translate(-Vector2.up * speed4);
            }
            veriColl1 = true;
        }
	}
}
