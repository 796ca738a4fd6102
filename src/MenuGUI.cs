/*
 * Animates a collapsible menu icon. While menuOpen is true, the icon grows by one unit per GUI
 * pass up to menuGrandeSize, and the music, sound, help and exit buttons slide two units per pass.
 * While it is false, the same steps run in reverse down to menuPequeSize. ScaledRect values are
 * percentages of the screen, so one unit is one percent. Because OnGUI runs several times per
 * frame, the animation speed depends on how many GUI events occur.
 */
using UnityEngine;

public class MenuGUI : MonoBehaviour
{

	// Public member data
	//imagenes
	public Texture miniMenu;
	public Texture maxiMenu;
	public ScaledRect rectMiniMenu;
	public ScaledRect rectMaxiMenu;
	bool menuOpen=false;
	public GUISkin skinMenu;
	public float menuPequeSize;
	public float menuGrandeSize;
	//boton musica on/off en menu
	public ScaledRect rectMusic;
	public ScaledRect rectSound;
	public ScaledRect rectHow;
	public ScaledRect rectExit;
	public Texture imgMusicSi;
	public Texture imgSoundSi;
	public Texture imgMusicNo;
	public Texture imgSoundNo;
	public Texture imgHow;
	public Texture imgExit;
	private ObjetoConInfo ini;
	// Use this for initialization
	void Start ()
	{
		// Starting at the collapsed size means the shrink branch does nothing until the menu has
		// first been opened.
		rectMiniMenu.width = menuPequeSize;
		rectMiniMenu.height = menuPequeSize;
		ini = GameObject.Find ("InfoObject").GetComponent <ObjetoConInfo> ();
	}
	void OnGUI(){
		GUI.skin = skinMenu;
		if (!menuOpen) {
			if(rectMiniMenu.width >menuPequeSize){
				rectMiniMenu.width = rectMiniMenu.width -1;
				rectMiniMenu.height = rectMiniMenu.height -1;
				// The buttons move twice as far as the icon grows, so they spread out from it.
				// Opening and closing use the same step sizes, so a full open and close returns
				// every button to its start.
				rectMusic.left = rectMusic.left - 2;
				rectSound.left = rectSound.left - 2;
				rectSound.top = rectSound.top - 2;
				rectHow.left = rectHow.left - 2;
				rectHow.top = rectHow.top - 2;
				rectExit.top = rectExit.top - 2;
			}
			
			// A click on the small icon opens the menu.
			if(GUI.Button (rectMiniMenu, miniMenu)){
				menuOpen = true;
			}
		} else {
			if(rectMiniMenu.width <menuGrandeSize){
				rectMiniMenu.width = rectMiniMenu.width +1;
				rectMiniMenu.height = rectMiniMenu.height +1;
				rectMusic.left = rectMusic.left + 2;
				rectSound.left = rectSound.left + 2;
				rectSound.top = rectSound.top + 2;
				rectHow.left = rectHow.left + 2;
				rectHow.top = rectHow.top + 2;
				rectExit.top = rectExit.top + 2;
			}
			GUI.DrawTexture (rectMiniMenu, maxiMenu);
			// A click on the enlarged menu image closes it again.
			if(GUI.Button(rectMaxiMenu,maxiMenu)){
				menuOpen = false;
			}
			//botones musica, con el estado que guarda ObjetoConInfo
			if(ini.musica){
				if(GUI.Button(rectMusic,imgMusicSi)){
					ini.ApagaAudio();
					ini.musica = false;
				}
			} else if(GUI.Button(rectMusic,imgMusicNo)){
				ini.EnciendeAudio();
				ini.musica = true;
			}
			
			if(ini.sound){
				if(GUI.Button(rectSound,imgSoundSi)){
					ini.sound = false;
				}
			} else if(GUI.Button(rectSound,imgSoundNo)){
				ini.sound = true;
			}
			if(GUI.Button(rectHow,imgHow)){
				Application.LoadLevel("PanComoJugar");
			}
			if(GUI.Button(rectExit,imgExit)){
				Application.Quit();
			}
		}
	}
}
