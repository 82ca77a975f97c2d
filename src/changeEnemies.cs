/*
 * Drives menu buttons named menu_enemy_1 to menu_enemy_3, each showing an off, on or sel texture
 * loaded from Resources by name. Hovering lights any unselected button. Clicking one marks it
 * selected, stores the count in GameManager.sel_enemies and PlayerPrefs, and messages the other
 * buttons with the same value.
 */
using UnityEngine;

[System.Serializable]
public class changeEnemies : MonoBehaviour
{
	private Texture myTexture;
	/// <summary>
	/// Slots 1 to 3 hold the buttons, indexed by the digit in their names, and slot 0 stays empty.
	/// </summary>
	private GameObject[] enemies = new GameObject[4];
	
	public void Start()
	{
		enemies[1] = GameObject.Find("menu_enemy_1");
		enemies[2] = GameObject.Find("menu_enemy_2");
		enemies[3] = GameObject.Find("menu_enemy_3");
		
		myTexture = (Texture)Resources.Load("menu_enemy_"+ GameManager.sel_enemies +"_sel", typeof(Texture2D));
		// GameManager.sel_enemies has to be 1 to 3 here, because it picks both the texture name
		// and the array slot.
		enemies[GameManager.sel_enemies].guiTexture.texture = myTexture;
	}

	public void OnMouseOver()
	{
		// The selected button keeps its sel texture, so hover and exit leave it alone.
		if (this.name != "menu_enemy_"+ GameManager.sel_enemies)
		{
			// Index 11 is the character after the 11-letter prefix menu_enemy_, so menu_enemy_2
			// yields 2.
			string n = this.name.Substring(11, 1);
			myTexture = (Texture)Resources.Load("menu_enemy_"+ n +"_on", typeof(Texture2D));
			this.guiTexture.texture = myTexture;
		}
	}	

	public void OnMouseExit()
	{
		if (this.name != "menu_enemy_"+ GameManager.sel_enemies)
		{
			string n = this.name.Substring(11, 1);
			myTexture = (Texture)Resources.Load("menu_enemy_"+ n +"_off", typeof(Texture2D));
			this.guiTexture.texture = myTexture;
		}
	}

	public void OnMouseDown()
	{
		// Every button is reset to off first, so only the clicked one ends up with sel.
		for (var i=1; i<4; i++)
		{
			myTexture = (Texture)Resources.Load("menu_enemy_"+i+"_off", typeof(Texture2D));
			enemies[i].guiTexture.texture = myTexture;		
		}
		
		switch(this.name)
		{
		case "menu_enemy_1":
			myTexture = (Texture)Resources.Load("menu_enemy_1_sel", typeof(Texture2D));
			enemies[1].guiTexture.texture = myTexture;
			GameManager.sel_enemies = 1;
			break;
		case "menu_enemy_2":
			myTexture = (Texture)Resources.Load("menu_enemy_2_sel", typeof(Texture2D));
			enemies[2].guiTexture.texture = myTexture;
			GameManager.sel_enemies = 2;
			break;
		case "menu_enemy_3":
			myTexture = (Texture)Resources.Load("menu_enemy_3_sel", typeof(Texture2D));
			enemies[3].guiTexture.texture = myTexture;
			GameManager.sel_enemies = 3;
			break;
		}

		// The choice is saved under the key Number Of Opponents.
		PlayerPrefs.SetInt("Number Of Opponents", GameManager.sel_enemies);

		for (var i=1; i<4; i++)
		{
			if (i != GameManager.sel_enemies)
			{
				// Each other button receives the new count through setVariable.
				enemies[i].SendMessage("setVariable", GameManager.sel_enemies);
			}
		}
	}

	public void setVariable(object i)
	{
		// Convert.ToInt32 unboxes the int sent by OnMouseDown.
		GameManager.sel_enemies = System.Convert.ToInt32(i);
	}
}
