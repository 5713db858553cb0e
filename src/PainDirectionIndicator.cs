/*
 * Rotates an arrow each frame to point from the Player toward Target, and hides it two seconds
 * after PointArrow shows it unless CancelInvokeArrow runs first. Start publishes the instance as a
 * static singleton.
 */
using UnityEngine;

public class PainDirectionIndicator : MonoBehaviour {

    public Transform arrow;
    public Transform Player;
    public GameObject Target;
    public static PainDirectionIndicator Instance;
	// Use this for initialization
	void Start () {
        Instance = this;
	}
	
	// Update is called once per frame
	void Update () {
        if (Target != null)
        {
            Vector3 objPos = Player.InverseTransformPoint(Target.transform.position);
            // Atan2(x, z) is the bearing in the Player's frame: 0 ahead, 90 to the right.
            float targetAngle = Mathf.Atan2(objPos.x, objPos.z) * Mathf.Rad2Deg;

            targetAngle += 180;
            arrow.transform.localEulerAngles = new Vector3(0, 180, targetAngle);
        }
	}

    public void DeactiveArrow()
    {
        Invoke("deactiveArrow", 2f);
    }
    public void CancelInvokeArrow()
    {
        CancelInvoke("deactiveArrow");
    }
    void deactiveArrow()
    {
        arrow.gameObject.SetActive(false);
    }
    public void PointArrow(GameObject obj)
    {
        arrow.gameObject.SetActive(true);
        Target = obj;
        DeactiveArrow();
    }
}
