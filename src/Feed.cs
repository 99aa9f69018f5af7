/*
 * Fetches text from url once at start and draws it every GUI pass as a label along with a box,
 * using the skin and positions set in the Inspector.
 */
using UnityEngine;
using System.Collections;

[ AddComponentMenu("Utilities/Feed")]

[System.Serializable]
public class Feed : MonoBehaviour {

		// TextFields
		public string url= "https://feed.example/data/feed.txt";
		public string myText;
		//making an Inspector variable
		public GUISkin MySkin;
		// coordinates and dimensions for the labels
		public int x, y, LabelX, LabelY, LabelWidth, LabelHeight;

		public virtual IEnumerator Start(){
		var 	guiwww = new WWW(url);
		yield return	guiwww;

		// Until this runs, OnGUI shows whatever value myText held before.
		myText = guiwww.text;
			Debug.Log("calling.."+url);
		}

		public virtual void OnGUI()
		{
			GUI.skin = MySkin;
			GUI.Box(new Rect(x,y,Screen.width-90,20)," "+"gooddddd");
			GUI.Label(new Rect(LabelX,LabelY,LabelWidth,LabelHeight),myText);
       
		}

}
