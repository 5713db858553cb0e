using UnityEngine;

public class ButtonController : MonoBehaviour
{
	public static ButtonController Instance;
	/// <summary>The progress bar shared by the hack and healing points. It holds an Image.</summary>
	public GameObject PlantingBombBar;
	void Awake()
	{
		Instance = this;
	}
}
