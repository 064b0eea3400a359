/*
 * Watches both pieces' static arrival flags and loads the scene named in nomeCena once both have
 * reached their goals.
 */
using UnityEngine;

public class Ponto_Final : MonoBehaviour {

    public string nomeCena;
    public static bool veriPF;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Move.pFinal1 == true && Move2.pFinal2 == true)
        {
            // Statics keep their values across scene loads, so for these scene names the flags are
            // cleared before loading.
            if (nomeCena == "game2")
            {
                Move.pFinal1 = false;
                Move2.pFinal2 = false;
            }

            if (nomeCena == "game1")
            {
                Move.pFinal1 = false;
                Move2.pFinal2 = false;
            }

            if (nomeCena == "game3")
            {
                Move.pFinal1 = false;
                Move2.pFinal2 = false;
            }
            
            Application.LoadLevel(nomeCena);
        }

        
        
	}
}
