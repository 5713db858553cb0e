/*
 * Awake stores the component in Instance, exposing its two assigned objects.
 */
using UnityEngine;

public class CanvasPanelHandler : MonoBehaviour
{
	public static CanvasPanelHandler Instance;
	public GameObject PrimaryWeapon, WeaponSelection;
	void Awake()
	{
		Instance = this;
	}
}
