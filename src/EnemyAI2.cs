using UnityEngine;

[System.Serializable]
public class EnemyAI2 : MonoBehaviour
{

	public bool isChasing = false;
	public float seeDistance = 50;
	public GameObject[] gos;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
		//Get the player positions
        gos = GameObject.FindGameObjectsWithTag("Player");
		if (gos.Length == 0)
		{
			isChasing = false;
			return;
		}

		//Get the first object in the array
        GameObject go = gos[0];

		//Get distance form player
		float distance = Vector3.Distance(go.transform.position, transform.position);

		//Check the distance
		if (distance >= seeDistance)
		{
			isChasing = false;
		}
		else
		{
			isChasing = true;
		}
	}
}
