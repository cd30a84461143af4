using UnityEngine;

[System.Serializable]
public class Game_Buttons : MonoBehaviour {
	
	private UIPanel End_Game_Panel;
	private UILabel Carrots_Label;  //reference het tekst object uit de game ui
	private UILabel Label_Score;  //reference het tekst object uit de game ui
	private UILabel Label_BestScore;  //reference het tekst object uit de game ui
	private int TempScore = 0;
	private int TempCarrots = 0;
	private int Delay=0;
	
	void Start () {
	
		End_Game_Panel = (UIPanel)(GameObject.Find ("Game_End").GetComponent (typeof(UIPanel))); // zet het script wat op de puntenlabel hoort
		// en geeft die door aan de variabel die we net hebben aangemaakt
		Carrots_Label = (UILabel)(GameObject.Find ("Carrots_Label").GetComponent (typeof(UILabel))); // zet het script wat op de puntenlabel hoort
		// en geeft die door aan de variabel die we net hebben aangemaakt
		Label_Score = (UILabel)(GameObject.Find ("Label Score").GetComponent (typeof(UILabel))); // zet het script wat op de puntenlabel hoort
		// en geeft die door aan de variabel die we net hebben aangemaakt
		Label_BestScore = (UILabel)(GameObject.Find ("Label BestScore").GetComponent (typeof(UILabel))); // zet het script wat op de puntenlabel hoort
		// en geeft die door aan de variabel die we net hebben aangemaakt
		
		Label_BestScore.text = PlayerPrefs.GetInt ("HighScore").ToString(); // gebruikt het text component van het puntenlabelobject
		// verander de tekst in de huidige score. Het veranderen van de tekst wordt altijd op deze manier gedaan
	
	}
	void Update () {
	
		if(Global.GameMode == Global.DEAD){
			if(Global.Score != PlayerPrefs.GetInt ("HighScore"))
			{
				// The best-score label only follows the running count once the count reaches the
				// stored high score, so a new record visibly overtakes it.
				if(TempScore >= PlayerPrefs.GetInt ("HighScore"))
					Label_BestScore.text = TempScore.ToString(); // gebruikt het text component van het puntenlabelobject
				// verander de tekst in de huidige score. Het veranderen van de tekst wordt altijd op deze manier gedaan
			}
			else
				Label_BestScore.text = PlayerPrefs.GetInt ("HighScore").ToString();
			
			if(TempScore <= Global.Score && End_Game_Panel.enabled == true)
			{
				if(Global.Score > 120){
					// Above 120 the step is Score/120, so the count-up takes about 120 frames,
					// e.g. 600 gives 5 per frame.
					TempScore+=Global.Score/120;
				}
				else
				TempScore+=Mathf.Max(1, Global.Score/10);
			}
			
			// The last step can overshoot the real score, so it is capped here.
			if(TempScore >Global.Score)
				TempScore = Global.Score;
			
			if(TempCarrots < Global.Coins && End_Game_Panel.enabled == true)
			{
				TempCarrots++;
			}
			if(TempCarrots >Global.Coins)
				TempCarrots = Global.Coins;
			Carrots_Label.text = TempCarrots.ToString(); // gebruikt het text component van het puntenlabelobject
			Label_Score.text = TempScore.ToString(); // gebruikt het text component van het puntenlabelobject
		}
		else{ 
			TempScore = 0;
		}
	}
	
	public void PauzeButton(){
		
		Global.Pauze = !Global.Pauze;
		if( Global.Pauze == true){
			// The score and carrot count-up only advances while this panel is enabled.
			End_Game_Panel.enabled = true;	
		}else{
			End_Game_Panel.enabled = false;	
		}
	}
}
