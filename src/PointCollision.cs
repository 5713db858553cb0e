/*
 * Remembers the index of the last finished objective point and, when asked, activates the point
 * after it.
 */
using UnityEngine;

public class PointCollision : MonoBehaviour
{
	public static PointCollision Instance;
	/// <summary>The level's objective points, in the order they are played.</summary>
	public GameObject[] ObjectivePoints;
	/// <summary>
	/// Starting at -1 makes the next-objective call activate index 0.
	/// </summary>
	int finishedPoint = -1;
	void Awake()
	{
		Instance = this;
	}
	public void MainFunctionality(GameObject point)
	{
		finishedPoint = System.Array.IndexOf(ObjectivePoints, point);
	}
	public void NextObjAfterTimeBomb()
	{
		if (finishedPoint + 1 < ObjectivePoints.Length)
		{
			ObjectivePoints[finishedPoint + 1].SetActive(true);
		}
	}
}
