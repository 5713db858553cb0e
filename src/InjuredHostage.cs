using UnityEngine;

public class InjuredHostage : MonoBehaviour {

	public GameObject Objective_Which_Is_Completed;
	Animation anim;
	void Start () {
	
		anim = GetComponent<Animation>();
		anim.Play("mixamo.com");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The G key heals at once, skipping the healing point: a shortcut for trying levels in the editor.
#if UNITY_EDITOR
		if (Input.GetKeyDown(KeyCode.G))
		{
			Healed();
		}
#endif
	}
	public void Healed()
	{
		transform.localPosition = new Vector3(0.283f, -0.034f, -0.391f);
        // Playing "Lying Down" backwards from its end makes the hostage stand up.
        anim["Lying Down"].speed = -1;
        anim["Lying Down"].time = anim["Lying Down"].length;
        anim.Play("Lying Down");
        // The 4.1 second delay lets the reversed clip run before the parent Animator is enabled.
        Invoke("MoveForword", 4.1f);
	}
	void MoveForword()
	{
		gameObject.GetComponent<bl_MiniMapItem>().DestroyItem(true);
		transform.parent.GetComponent<Animator>().enabled=true;
		Objective_Which_Is_Completed.transform.parent.parent.gameObject.SetActive(true);
		// Child 0 marks this objective done, whereas HackSystem uses child 1.
		Objective_Which_Is_Completed.transform.GetChild(0).gameObject.SetActive(true);
		Invoke("Disable_Obj_Panel",2);
	}
	void Disable_Obj_Panel()
	{
		Objective_Which_Is_Completed.transform.parent.parent.gameObject.SetActive(false);
		LevelComplete();
	}
    void LevelComplete()
    {
        // timeScale 0 also halts any pending Invoke calls, since they run on scaled time.
        GameOverAndCompleteHandler.Instance.GameCompleteFunc();
         Time.timeScale = 0;
    }


}
