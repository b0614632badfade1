using UnityEngine;

/// <summary>
/// Turns a rightward horizontal swipe of the first touch into a stroke: the listed player scripts'
/// static ButtonPressed flags are set and one stamina cost is charged.
/// </summary>
public class SwipeDetection : MonoBehaviour
{
	private Vector3 startPos;
	public float minSwipeDistX;
	StaminaScript staminaScript;
	public GameObject StaminaManager;

	// Use this for initialization
	void Start ()
	{
		staminaScript = StaminaManager.GetComponent<StaminaScript> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 0) 
		{
			Touch theTouch;
			theTouch = Input.touches [0];

			switch (theTouch.phase) 
			{
			case TouchPhase.Began:
				startPos = theTouch.position;
				break;
			case TouchPhase.Ended:
				// Only horizontal distance counts: starting at x 100 and ending at 300 gives 200,
				// which passes when minSwipeDistX is 150; leftward swipes pass this check but fail
				// the sign test below.
				var distanceSwipedX = (new Vector3(theTouch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				if (distanceSwipedX > minSwipeDistX) 
				{
					var swipeDirX = Mathf.Sign(theTouch.position.x - startPos.x);
					if (swipeDirX > 0.0) 
					{
						FreeStyleSwimScript.ButtonPressed = true;
						ButterFlyPlayer.ButtonPressed = true;
						BreastStrokePlayer.ButtonPressed = true;
						BackStrokePlayer.ButtonPressed = true;
						FreeStyleSwimScriptLaps.ButtonPressed = true;
						ButterFlyPlayerLaps.ButtonPressed = true;
						BreastStrokePlayerLaps.ButtonPressed = true;
						BackStrokePlayerLaps.ButtonPressed = true;
						staminaScript.DecStamina ();
					}
				}
				break;
			default:
				break;
			}
		}
	}
}
