using UnityEngine;

public class GGJscreen : MonoBehaviour {
    public float currentTime;
    public int time;

    public string nameScene;

	// Use this for initialization
	void Start () {
	
    }
	
	// Update is called once per frame
	void Update () {

        currentTime = currentTime + Time.deltaTime;
        time = (int)currentTime;
        // The elapsed time is truncated to whole seconds, so 3.99 still counts as 3 and the scene
        // loads at 4.
        if (time >= 4)
        {
            Application.LoadLevel(nameScene);
        }
	}
}
