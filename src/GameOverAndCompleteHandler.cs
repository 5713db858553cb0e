using UnityEngine;

public class GameOverAndCompleteHandler : MonoBehaviour
{
	public static GameOverAndCompleteHandler Instance;
	public GameObject LevelCompletePanel;
	/// <summary>The level being played.</summary>
	public int Level;
	void Awake()
	{
		Instance = this;
	}
	/// <summary>Shows the panel and saves the flag that the weapon screen reads.</summary>
	public void GameCompleteFunc()
	{
		LevelCompletePanel.SetActive(true);
		PlayerPrefs.SetInt("Level" + Level + "Completed", 1);
	}
}
