/*
 * Pages through four instructions with arrow buttons. The page number quePos is shared state:
 * OnGUI changes it and draws that page's text, and Update eases this object's rotation toward the
 * matching pos object's rotation. The back button loads the "Inicio" scene.
 */
using UnityEngine;

public class GUIComoJugar : MonoBehaviour {

	public ScaledRect btnDcha;
	public ScaledRect btnIzda;
	public ScaledRect recLabel;
	public ScaledRect recLabel2;
	public ScaledRect recLabel3;
	public ScaledRect recPuntuacion;
	
	public ScaledRect btnBack;
	public Texture imgBack;
	
	public Texture imgDcha;
	public Texture imgIzda;
	public Texture imgCuadrao;
	public GUISkin mySkin;
	
	public int yPos;
	public float yPos2;
	public float wPos2;
	/// <summary>
	/// Always stays in 1..4, so the switch in Update always assigns posicionSelec.
	/// </summary>
	private int quePos =1;
	
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject pos4;
	
	private GameObject posicionSelec;
	
	public float smooth;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnGUI()
	{
		// A clear background leaves only the button textures visible.
		GUI.backgroundColor = Color.clear;
		if(GUI.Button(btnDcha,imgDcha)){
			quePos ++;
			// Wraps around: pressing right on page 4 goes to 5, which becomes 1.
			if (quePos > 4)
			{
				quePos = 1;
			}
		}
		
		if(GUI.Button(btnIzda,imgIzda)){
			quePos --;
			if (quePos < 1)
			{
				quePos = 4;
			}
		}

		GUI.skin = mySkin;
		switch (quePos)
		{
		case 1:
			GUI.DrawTexture(recLabel, imgCuadrao);
			GUI.Label(recLabel,"Move View");
			break;
		case 2:
			GUI.DrawTexture(recLabel, imgCuadrao);
			GUI.Label(recLabel,"Remove 2 or more equals");
			break;
		case 3:
			GUI.DrawTexture(recLabel, imgCuadrao);
			GUI.Label(recLabel,"If no moves");
			break;
		case 4:
			GUI.DrawTexture(recLabel, imgCuadrao);
			GUI.Label(recLabel,"Points");
			GUI.DrawTexture(recLabel3, imgCuadrao);
			// Points equal the group size squared.
			GUI.Label(recLabel3,"2 cakes 4 points\n3 cakes 9 points\n 4 cakes 16 points\n .\n .\n .");
			break;
		}
		
		if(GUI.Button(btnBack,imgBack)){
			Application.LoadLevel("Inicio");
		}
		
	}
	
	void Update(){

		switch (quePos)
		{
		case 1:
			posicionSelec = pos1;
			break;
		case 2:
			posicionSelec = pos2;
			break;
		case 3:
			posicionSelec = pos3;
			break;
		case 4:
			posicionSelec = pos4;
			break;
		}
		// Each frame closes a smooth*deltaTime fraction of the remaining angle, so the turn slows
		// as it nears the target.
		this.transform.rotation = Quaternion.Lerp(this.transform.rotation, posicionSelec.transform.rotation, smooth * Time.deltaTime);
	}
}
