using UnityEngine;

public class Button : MonoBehaviour {
    public string name1;

	// Use this for initialization
	void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {

        // Any left click anywhere on screen loads name1, not only clicks on this object.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel(name1);
        }
	
	}
}
