using UnityEngine;

public class Menu : MonoBehaviour {



	// Use this for initialization
	void Start () {
        // Static flags survive scene loads, so clear both finish flags here.
        Move.pFinal1 = false;
        Move2.pFinal2 = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
