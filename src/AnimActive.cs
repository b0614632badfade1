using UnityEngine;

public class AnimActive : MonoBehaviour
{
	Animator anim;

	public bool swiped;
	bool act;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// act is sent before it is updated from swiped, so a change reaches the animator one frame
		// later.
		anim.SetBool ("Act", act);
		if (swiped) 
		{
			act = true;
		} 
		else 
		{
			act = false;
		}
	}
}
