/*
 * When a mouse press on its collider is released, it adds a to Effect's run score, shortens
 * Effect2's spawn interval by v and hides its object.
 */
using UnityEngine;

public class score2 : MonoBehaviour {
    public jeleRandom Effect;
    public int a = 1;
    public bool c;
    public jeleRandom Effect2;
    public float v = 0.01f;
    public AudioClip Smail;
    public bool clicone = true;

    void Update() {
    }
    void OnMouseUp() {
        {
            c = true;
            Effect.score2 += a;
            Effect2.pxplus -= v;
            gameObject.active = false;
        }
    }
}
