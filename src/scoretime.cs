/*
 * When clicked, it adds Effect4's bonus t, from 5 to 14 seconds, to Effect3's remaining seconds f
 * if clicone2 is set, and always hides its own object.
 */
using UnityEngine;

public class scoretime : MonoBehaviour {
    
    public jeleRandom Effect3;
    public jeleRandom Effect4;
    public jeleRandom j;
    public int chislo;
    public int t;
    public float p3 = 15f;
    public bool clicone2 = true;
    
    

    void Update() {
    }

    void OnMouseUp() {
        {
            if (clicone2) {
				Effect3.f += Effect4.t;
			}
            gameObject.active = false;
        }
    }
}
