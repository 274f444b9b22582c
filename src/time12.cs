/*
 * When clicked with clicone set, it doubles r's run score score2 (7 becomes 14, 0 stays 0) and
 * hides its object; with clicone cleared, a click does nothing.
 */
using UnityEngine;

public class time12 : MonoBehaviour {
    public bool t2;
    public float t = 5f;
    public jeleRandom r;
    public int score1;
    public bool clicone = true;
    

    void Update() {
    }
    void OnMouseUp() {
        {

            if (clicone)
            {
                score1 = r.score2 * 2; 
                r.score2 = score1;

                gameObject.active = false;
            }
        }
    }
}
