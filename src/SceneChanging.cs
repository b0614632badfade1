/*
 * Loads a scene by build index asynchronously, or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChanging : MonoBehaviour
{
    public void ChangeTheScene(int SceneNumber)
    {
		SceneManager.LoadSceneAsync (SceneNumber);
    }

	public void Quit()
	{
		Application.Quit ();
	}
}
