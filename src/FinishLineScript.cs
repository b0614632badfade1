using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Counts arrivals at the finish line for both computer and player swimmers.
/// </summary>
public class FinishLineScript : MonoBehaviour {
    /// <summary>
    /// Static and reset in Start, so it holds one count per scene load.
    /// </summary>
    public static int Position;
    // Use this for initialization
    void Start()
    {
        //for tag AI or Player position
        Position = 0;

    }

    // Update is called once per frame
    void Update ()
    {

    }

    void OnTriggerEnter(Collider Other)
    {

        // Each arrival adds one, so the first swimmer to cross makes the count 1.
        if (Other.gameObject.tag == "AI") //AI butterfly or freestyle swim
        {
            Position += 1; 
         
        }
        if (Other.gameObject.tag == "Player")
        {
            Position += 1;
        }
    }
   
}
