/*
 * Turns a press inside one of three fitted GUITextures into a level number in the static field,
 * then loads the bike selection scene. Start finds the textures before Update tests each press
 * against their screen rects.
 */
using UnityEngine;

/// <summary>
/// Level choice: highway is 1, city 2 and snow 3, read by PlayerSelection.BoardLevel.
/// </summary>
public class LevelSelection : MonoBehaviour {
	public static int level;
	private GUITexture highway;
	private GUITexture city;
	private GUITexture snow;
	
	void Start()
	{
		highway = GUIUtils.FindAndFit("highway");
		city = GUIUtils.FindAndFit("city");
		snow = GUIUtils.FindAndFit("snow");
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(highway.GetScreenRect().Contains(Input.mousePosition))
			{
				Board(1);
			}
			if(city.GetScreenRect().Contains(Input.mousePosition))
			{
				Board(2);
			}
			if(snow.GetScreenRect().Contains(Input.mousePosition))
			{
				Board(3);
			}
		}
	}
	
	void Board(int chosen)
	{
		level = chosen;
		Application.LoadLevel("bike selection");
	}
}
