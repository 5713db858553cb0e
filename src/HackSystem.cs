/*
 * Fills a shared progress bar on each call to Hacking, and when the bar is full it turns off an
 * optional object, resets and hides the bar, removes the minimap item and shows the objective
 * panel with child 1 ticked. It then moves the objective on through PointCollision, and two
 * seconds later hides the panel and removes this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class HackSystem : MonoBehaviour
{
	public GameObject Objective_Which_Is_Completed;
	public GameObject SystemOff;
	public float speed;
	bool SystemHacked;
	public void Hacking()
	{
		if (!SystemHacked)
		{
			ButtonController.Instance.PlantingBombBar.gameObject.SetActive(true);
			// Growth is speed times deltaTime, so at speed 0.5 the bar fills after about two
			// seconds of calls.
			ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount += speed * Time.deltaTime;
			if (ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount >= 1)
			{
				if (SystemOff)
				{
					SystemOff.gameObject.SetActive(false);
				}
				ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount = 0;
				ButtonController.Instance.PlantingBombBar.gameObject.SetActive(false);
				GetComponent<bl_MiniMapItem>().DestroyItem(true);
				Objective_Which_Is_Completed.transform.parent.parent.gameObject.SetActive(true);
				Objective_Which_Is_Completed.transform.GetChild(1).gameObject.SetActive(true);
				PointCollision.Instance.MainFunctionality(gameObject);
				PointCollision.Instance.NextObjAfterTimeBomb();
				Invoke("Disable_Obj_Panel", 2);
				gameObject.tag = "Untagged";
				// The flag makes later calls do nothing while the two-second delay runs.
				SystemHacked = true;
			}
		}
	}
	void Disable_Obj_Panel()
	{
		Objective_Which_Is_Completed.transform.parent.parent.gameObject.SetActive(false);
		Destroy(this.GetComponent<HackSystem>());
	}
	void LevelComplete()
	{
		GameOverAndCompleteHandler.Instance.GameCompleteFunc();
		Time.timeScale = 0;
	}
}
