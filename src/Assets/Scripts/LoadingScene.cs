/*
 * Fixes the camera aspect, then after 1.5 seconds loads "Scene" plus SceneNumber, so 5 loads
 * "Scene5".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {

		Camera.main.aspect = 1.5f;

		Invoke ("goToNextScene", 1.5f);
	}

	void goToNextScene () {
		SceneManager.LoadScene ("Scene" + SceneNumber);
	}
}
