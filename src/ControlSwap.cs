using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControlSwap : MonoBehaviour
{
	Animator anim;
	bool swapOn;

	float timer;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		anim.SetBool ("SwapOn", swapOn);
		timer += Time.deltaTime;
		// Uses scaled time, so it halts while timeScale is 0. Once set, SwapOn stays true because
		// timer is never reset.
		if (timer >= 2) 
		{
			swapOn = true;
		}

	}

	public void StopPanel() 
	{
		Destroy(GameObject.FindGameObjectWithTag("Can"));
	}


}
