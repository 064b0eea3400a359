/*
 * Times the level each frame, shows whole seconds in tempo, and hides one star for each time limit
 * passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pontos : MonoBehaviour {
    public Text tempo;
    public float currentTime;
    public int time;

    public GameObject StarV1;
    public GameObject StarV2;
    public GameObject StarV3;

    public void Pontuacao()
    {
        currentTime = currentTime + Time.deltaTime;
        // Seconds are truncated: at 20.9 s time is 20, so StarV1 is hidden (over 10) but StarV2
        // stays until time reaches 21.
        time = (int)currentTime;

        tempo.text = "Time: " + time.ToString();

        if (time > 10)
        { 
            StarV1.SetActive(false);
        }

       if (time > 20)
        {
            StarV2.SetActive(false);
        }

        if (time > 40)
        {
            StarV3.SetActive(false);
        }

    }

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
        Pontuacao ();
	}
}
