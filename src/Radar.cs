using UnityEngine;
using System.Linq;

[System.Serializable]
[ExecuteInEditMode()]
public class Radar : MonoBehaviour
{

	public Texture blip;
	public Texture blipChasing;
	public Texture radarBG;
	public Transform centerObject;
	public float mapScale = 0.3f;
	public int mapSizePercent = 15;
	public bool checkAIscript = true;
	float mapWidth;
	float mapHeight;
	Vector2 mapCenter;
	public Vector2 mapCenterCustom;
	public string enemyTag = "Enemy";
	public string enemyTag2 = "ExitPrion";
	public radarLocationValues radarLocation = radarLocationValues.bottomLeft;

	public virtual void  Start()
	{
		// The layout is computed once, so screen size changes after start do not move or resize
		// the radar.
		this.setMapLocation();
	}

	public virtual void Update()
	{
		// This thing will be running with the newly instanced player
		GameObject car = GameObject.FindWithTag("car");
		centerObject = car != null ? car.transform : null;
	}
	
	public virtual void  OnGUI()
	{
		//Only display radar when playing, with a car to centre on
		if (Time.timeScale == 1 && centerObject != null)
		{
			GUI.DrawTexture(new Rect(mapCenter.x - (mapWidth / 2), mapCenter.y - (mapHeight / 2), mapWidth, mapHeight), radarBG);
			this.DrawBlipsForEnemies();
		}
	}
	
	/// <param name="go">
	/// A <see cref="GameObject"/>
	/// </param>
	/// <param name="aTexture">
	/// A <see cref="Texture"/>
	/// </param>
	public virtual void  drawBlip(GameObject go, Texture aTexture)
	{
		Vector3 ourPosition = centerObject.position;
		Vector3 enemyPosition = go.transform.position;
		float distance = Vector3.Distance(ourPosition, enemyPosition);

		float diff_x = (ourPosition.x - enemyPosition.x);
		float diff_y = (ourPosition.z - enemyPosition.z);
		// Subtracting the car's yaw turns the radar with the car, so the car's heading keeps one
		// fixed direction on screen.
		float angle = (Mathf.Atan2(diff_x, diff_y) * Mathf.Rad2Deg) - 270 - centerObject.eulerAngles.y;

		float x1 = distance * Mathf.Cos(angle * Mathf.Deg2Rad);
		float y1 = distance * Mathf.Sin(angle * Mathf.Deg2Rad);

		x1 *= this.mapScale;
		y1 *= this.mapScale;

		
		//If the distance of the blip should be greater than the length of the radar
		if ((distance > ((mapWidth * 0.5f) / mapScale)))
		{
		}
		else
			GUI.DrawTexture(new Rect(mapCenter.x + x1, mapCenter.y + y1, 9, 9), aTexture);
	}
	
	public virtual void DrawBlipsForEnemies()
	{
		GameObject[] gameObjectEnemies = GameObject.FindGameObjectsWithTag(enemyTag);
		// Objects tagged enemyTag2 join those tagged enemyTag.
		gameObjectEnemies = gameObjectEnemies.Concat(GameObject.FindGameObjectsWithTag(enemyTag2)).ToArray();

		foreach(var go in gameObjectEnemies)
		{
			Texture checkblip = blip;

			//Check if this Enemy has the correct script
			if (checkAIscript)
			{
				// The result is read without a check, so every listed object is expected to carry
				// this component.
				EnemyAI2 ai = go.GetComponent<EnemyAI2>();
				if (ai.isChasing)
				checkblip = blipChasing;

			}
			drawBlip(go, checkblip);
		}
	}
	
	public virtual void  setMapLocation()
	{
		//Set the width and height of the radar
		mapWidth = ((Screen.width * mapSizePercent) / 100f);
		// The radar is square. For example, a 1920 px wide screen at 15% gives 288 x 288, and
		// bottomLeft centres it at (144, height - 144).
		mapHeight = mapWidth;
		if (radarLocation == radarLocationValues.topLeft)
		{
			mapCenter = new Vector2(mapWidth / 2, mapHeight / 2);
		}
		else
		{
			if (radarLocation == radarLocationValues.topCenter)
			{
				mapCenter = new Vector2(Screen.width / 2, mapHeight / 2);
			}
			else
			{
				if (radarLocation == radarLocationValues.topRight)
				{
					mapCenter = new Vector2(Screen.width - (mapWidth / 2), mapHeight / 2);
				}
				else
				{
					if (radarLocation == radarLocationValues.middleLeft)
					{
						mapCenter = new Vector2(mapWidth / 2, Screen.height / 2);
					}
					else
					{
						if (radarLocation == radarLocationValues.middleCenter)
						{
							mapCenter = new Vector2(Screen.width / 2, Screen.height / 2);
						}
						else
						{
							if (radarLocation == radarLocationValues.middleRight)
							{
								mapCenter = new Vector2(Screen.width - (mapWidth / 2), Screen.height / 2);
							}
							else
							{
								if (radarLocation == radarLocationValues.bottomLeft)
								{
									mapCenter = new Vector2(mapWidth / 2, Screen.height - (mapHeight / 2));
								}
								else
								{
									if (radarLocation == radarLocationValues.bottomCenter)
									{
										mapCenter = new Vector2(Screen.width / 2, Screen.height - (mapHeight / 2));
									}
									else
									{
										if (radarLocation == radarLocationValues.bottomRight)
										{
											mapCenter = new Vector2(Screen.width - (mapWidth / 2), Screen.height - (mapHeight / 2));
										}
										else
										{
											if (radarLocation == radarLocationValues.custom)
											{
												// mapCenterCustom is taken as screen pixels, not a
												// percentage.
												mapCenter = mapCenterCustom;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}

// The screen places that setMapLocation can centre the radar on.
public enum radarLocationValues
{
	topLeft, topCenter, topRight, middleLeft, middleCenter, middleRight, bottomLeft, bottomCenter, bottomRight, custom
}
