/*
 * Handles the options checkboxes and the bunny picker. MusicOnOff and SoundOnOff read a checkbox
 * and save 1 or 0 under "Music" or "Sound": music turns the camera's AudioSource on or off, and
 * sound sets the global listener volume. Each Clicked_CharN passes a fixed bunny number, name,
 * material, price and outfit pieces to Show_Char. Show_Char dresses the rabbit, then uses the
 * saved "CurrentBunny" and "CharN" values to choose the price slot's label, colour and whether the
 * carrot panel is enabled.
 */
using UnityEngine;

public partial class Home_Panel_Buttons
{
	public virtual void MusicOnOff()
	{
		if (Checkbox_Music.isChecked)
		{
			UnityEngine.PlayerPrefs.SetInt("Music", 1);
			((AudioSource)MainCam.GetComponent(typeof(AudioSource))).enabled = true;
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Music", 0);
			((AudioSource)MainCam.GetComponent(typeof(AudioSource))).enabled = false;
		}
	}
	
	public virtual void SoundOnOff()
	{
		if (Checkbox_Sound.isChecked)
		{
			UnityEngine.PlayerPrefs.SetInt("Sound", 1);
			// Listener volume mutes every source at once; the stub's PlayClipAtPoint prints
			// nothing at volume 0, which the options test relies on.
			AudioListener.volume = 1;
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Sound", 0);
			AudioListener.volume = 0;
		}
	}
	
	public virtual void Clicked_Char1() { Show_Char(1, "INDY", mat1, 0, indyhat); }
	
	public virtual void Clicked_Char2() { Show_Char(2, "COMMANDO", mat2, 10000, army_cap); }
	
	/// <summary>
	/// No outfit pieces are passed, so Show_Char hides all of them for this bunny.
	/// </summary>
	public virtual void Clicked_Char3() { Show_Char(3, "CRAZY", mat3, 20000); }
	
	public virtual void Clicked_Char4() { Show_Char(4, "GIRLY", mat4, 30000, bow_for_pink_bunny, skirt_for_pink_bunny); }
	
	public virtual void Clicked_Char5() { Show_Char(5, "NINJA", mat5, 40000, ninja_hat_hollow); }
	
	/// <summary>
	/// Bunnies 6 and 7 cost 0 but stay locked until "Char6" or "Char7" is saved as 1.
	/// </summary>
	public virtual void Clicked_Char6() { Show_Char(6, "HALLOWEEN", mat6, 0, pumpkin); }
	
	public virtual void Clicked_Char7() { Show_Char(7, "SANTA", mat7, 0, santa_hat, red_skirt); }
	
	public virtual void Clicked_Char8() { Show_Char(8, "SASSY", mat8, 50000, girl2_hair); }
	
	// Shows the bunny on the rabbit and in the bunny panel; Buy_Character buys or selects it.
	private void Show_Char(int bunny, string name, Material mat, int price, params GameObject[] outfit)
	{
		// Every bunny's pieces must be listed here; a piece left out would keep its state when
		// another bunny is shown.
		GameObject[] outfits = { indyhat, army_cap, bow_for_pink_bunny, skirt_for_pink_bunny, ninja_hat_hollow, pumpkin, santa_hat, red_skirt, girl2_hair };
		foreach (GameObject item in outfits)
		{
			// A piece stays visible only if it belongs to this bunny; Clicked_Char4, for example,
			// shows the bow and skirt and hides the other seven.
			item.SetActiveRecursively(System.Array.IndexOf(outfit, item) >= 0);
		}
		RabbitMesh.renderer.material = mat;
		Character_Label_Line_1.text = name;
		Character_Label_Line_2.text = "BUNNY";
		// Only bunnies 6 and 7 can be locked, and only while their "Char" value is 0 or unset.
		bool locked = (bunny == 6 || bunny == 7) && UnityEngine.PlayerPrefs.GetInt("Char" + bunny) == 0;
		if (Global.Bunny)
		{
			Special_Bunny_Halloween.SetActiveRecursively(locked && bunny == 6);
			Special_Bunny_Santa.SetActiveRecursively(locked && bunny == 7);
			Background_Price_Slot.gameObject.SetActiveRecursively(!locked);
		}
		((Behaviour)Carrot_Bunny_Panel).enabled = false;
		// Resets the slot to green on every call so the blue of a previously selected bunny does
		// not carry over.
		Background_Price_Slot.color = new Color(0.24f, 0.59f, 0.19f, 1);
		// "CurrentBunny" defaults to 1, so with nothing saved the first bunny shows SELECTED.
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == bunny)
		{
			Label_Character_Price.text = "SELECTED";
			Background_Price_Slot.color = new Color(0.4f, 0.4f, 0.8f, 1);
		}
		else if (UnityEngine.PlayerPrefs.GetInt("Char" + bunny) == 1)
		{
			Label_Character_Price.text = "SELECT";
		}
		else if (!locked)
		{
			// Only an unowned, unlocked bunny shows its price and enables the carrot panel; a
			// locked special leaves the label text as it was.
			Label_Character_Price.text = price.ToString();
			((Behaviour)Carrot_Bunny_Panel).enabled = true;
		}
	}
}
