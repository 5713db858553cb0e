/*
 * Grows the shared bar by speed times deltaTime on each HealingProcess call, and when it is full
 * hides child 0, heals the InjuredHostage on the parent's first child and resets the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Healing : MonoBehaviour {

	bool Healed;
	public float speed ;
	public void HealingProcess()
	{
		if (!Healed)
		{
			ButtonController.Instance.PlantingBombBar.gameObject.SetActive(true);
			ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount += speed * Time.deltaTime;
			if (ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount >= 1)
			{
				transform.GetChild(0).gameObject.SetActive(false);
				transform.parent.GetChild(0).GetComponent<InjuredHostage>().Healed();
				ButtonController.Instance.PlantingBombBar.GetComponent<Image>().fillAmount=0;
				ButtonController.Instance.PlantingBombBar.gameObject.SetActive(false);
				// The flag makes every later call do nothing.
				Healed =  true;
                transform.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
}
