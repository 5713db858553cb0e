using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Once StartFadeIn is set, fades the selection screen in over a second, then loads the level.
/// </summary>
public class FadeCanvas : MonoBehaviour
{
	public bool StartFadeIn;
	public string LevelName;
	void Update()
	{
		if (StartFadeIn)
		{
			CanvasGroup group = GetComponent<CanvasGroup>();
			group.alpha += Time.deltaTime;
			if (group.alpha >= 1)
			{
				StartFadeIn = false;
				SceneManager.LoadScene(LevelName);
			}
		}
	}
}
