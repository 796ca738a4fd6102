// The title screen, its menu, level select and how to play, played through the example's scenes.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a fresh game at the title screen and presses buttons by texture name or label
/// through Juego.Pulsa.
/// </summary>
public class PantallasTests {

	[Fact]
	public void TitleScreenButtonsDoTheirJobsAndCarryTheAudioFlags () {
		ObjetoConInfo ini = Juego.Arranca();
		Juego.Pulsa("imgMore");
		Juego.Pulsa("imgRate");
		Juego.Pulsa("imgShare");
		// imgMore and imgRate each open one http URL, hence two lines; imgShare logs a share line
		// instead.
		Assert.Equal(2, Engine.log.FindAll(l => l.StartsWith("open URL: http")).Count);
		Assert.Contains(Engine.log, l => l.StartsWith("share: "));
		Juego.Pulsa("imgMusicSi");
		Juego.Pulsa("imgSoundSi");
		Assert.False(ini.musica);
		Assert.False(ini.sound);
		Assert.Equal("music stops", Engine.log[Engine.log.Count - 1]);
		Juego.Pulsa("imgPlay");
		Assert.Contains("load level: SeleccionaNivel", Engine.log);
		// The audio flags carry into the level select scene, which draws the No icons.
		Assert.True(Juego.EnPantalla("imgMusicNo") && Juego.EnPantalla("imgSoundNo"));
		Juego.Pulsa("imgExit");
		// imgExit on level select returns to the title, where imgMusicNo turns music back on and
		// logs the start of the track musica.
		Juego.Pulsa("imgMusicNo");
		Assert.True(ini.musica);
		Assert.Equal("music starts: musica", Engine.log[Engine.log.Count - 1]);
		Juego.Pulsa("imgHow");
		Assert.Contains("load level: PanComoJugar", Engine.log);
	}

	[Fact]
	public void ExitAndEscapeQuitFromTheTitle () {
		Juego.Arranca();
		Juego.Pulsa("imgExit");
		Assert.True(Engine.quit);
		Juego.Reinicia();
		Engine.Key(KeyCode.Escape);
		// Escape is read during a frame, so one must run after Engine.Key.
		Engine.Frame();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuOpensItsButtonsWorkAndItClosesBackToItsStart () {
		ObjetoConInfo ini = Juego.Arranca();
		// The closed icon's rect is kept to check that closing returns it to exactly the same
		// place.
		Rect icono = Juego.Rect("miniMenu");
		Juego.Pulsa("miniMenu");
		Engine.Run(1);
		// After 1 s the open menu's button is expected to be as wide as its drawn texture, and
		// imgExit to lie below the closed icon.
		Assert.Equal(Juego.Rect("maxiMenu").width, Engine.screen.Find(g => g.kind == "DrawTexture" && g.label == "maxiMenu").rect.width);
		Assert.True(Juego.Rect("imgExit").y > icono.y + icono.height);
		Juego.Pulsa("imgMusicSi");
		Juego.Pulsa("imgSoundSi");
		Assert.False(ini.musica);
		Assert.False(ini.sound);
		Assert.True(Juego.EnPantalla("imgMusicNo") && Juego.EnPantalla("imgSoundNo"));
		Juego.Pulsa("maxiMenu");
		Engine.Run(1);
		// After closing and 1 s, miniMenu is back at its first rect and maxiMenu is no longer
		// drawn.
		Assert.Equal(icono, Juego.Rect("miniMenu"));
		Assert.False(Juego.EnPantalla("maxiMenu"));
		Juego.Pulsa("miniMenu");
		Engine.Run(1);
		Juego.Pulsa("imgHow");
		Assert.Contains("load level: PanComoJugar", Engine.log);
		// imgBack returns to the title, where the menu is opened again so that its imgExit can
		// quit.
		Juego.Pulsa("imgBack");
		Juego.Pulsa("miniMenu");
		Engine.Run(1);
		Juego.Pulsa("imgExit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelSelectOffersTheUnlockedLevelsAndLoadsTheirScenes () {
		ObjetoConInfo ini = Juego.Arranca(3);
		Juego.Pulsa("imgPlay");
		Assert.True(Juego.EnPantalla("3"));
		Assert.False(Juego.EnPantalla("4"));
		// A locked level is drawn as a Button with an empty label; clicking it and running two
		// frames loads no scene other than SeleccionaNivel.
		Rect cerrado = Engine.screen.Find(g => g.kind == "Button" && g.label == "").rect;
		Engine.Click(cerrado.x + 1, cerrado.y + 1);
		Engine.Frame();
		Engine.Frame();
		Assert.Null(Engine.log.Find(l => l != "load level: SeleccionaNivel" && l.StartsWith("load level")));
		Juego.Pulsa("3");
		Assert.Equal(3, ini.nivelSelec);
		Assert.Equal("load level: PlantillaStage3dOrdenaConLista", Engine.log[Engine.log.Count - 1]);
		// Escape in the level, followed by two frames, brings back the title screen with imgPlay.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Engine.Frame();
		Assert.True(Juego.EnPantalla("imgPlay"));
	}

	[Fact]
	public void EachLevelNumberLoadsItsScene () {
		ObjetoConInfo ini = Juego.Arranca(20);
		// Level 1 is the tutorial, 5 a renewing level, 19 and 20 cube levels; after each, Escape
		// and two frames return to the title so Juega can press imgPlay again.
		int[] niveles = { 1, 5, 19, 20 };
		string[] escenas = { "Level1Tutorial", "PlantillaStage3dRenueva", "PlantillaStage3dOrdenaConLista", "PlantillaStage3dOrdenaConLista" };
		for (int i = 0; i < niveles.Length; i++) {
			Juego.Juega(niveles[i]);
			Assert.Equal(niveles[i], ini.nivelSelec);
			Assert.Equal("load level: " + escenas[i], Engine.log[Engine.log.Count - 1]);
			Engine.Key(KeyCode.Escape);
			Engine.Frame();
			Engine.Frame();
		}
	}

	[Fact]
	public void HowToPlayPagesWrapTurnTheViewAndTheDemosMove () {
		Juego.Arranca();
		Juego.Pulsa("imgHow");
		Assert.True(Juego.EnPantalla("Move View"));
		GameObject items = GameObject.Find("items");
		// The demo items are scaled to 20% of the 800-pixel screen, 160 pixels, within 1.5.
		Assert.Equal(Screen.width * 0.2f, PreviewScreenUtil.getObjectBounds(items).width, 1.5);
		ControljuntasScript juntas = Juego.En<ControljuntasScript>("ControljuntasScript");
		float juntasX = juntas.item1.transform.position.x;
		float dedoX = Juego.En<MueveEnComo1>("MueveEnComo1").dedo.transform.position.x;
		// One frame is enough for the finger, the items' turn and the pair demo to move.
		Engine.Frame();
		Assert.NotEqual(dedoX, Juego.En<MueveEnComo1>("MueveEnComo1").dedo.transform.position.x);
		Assert.NotEqual(0, items.transform.eulerAngles.y);
		Assert.NotEqual(juntasX, juntas.item1.transform.position.x);
		// Pages wrap: left from the first page, Move View, shows the last, Points; two presses
		// right then wrap to the first and on to the second, Remove 2 or more equals.
		Juego.Pulsa("imgIzda");
		Assert.True(Juego.EnPantalla("Points"));
		Juego.Pulsa("imgDcha");
		Juego.Pulsa("imgDcha");
		Assert.True(Juego.EnPantalla("Remove 2 or more equals"));
		ComoQuitaItems quita = Juego.En<ComoQuitaItems>("ComoQuitaItems");
		float dedo = quita.dedo.transform.position.z;
		// On this page the demo hides item1 within 1 s while its finger moves, then shows it again
		// within 100 frames.
		Engine.Run(1);
		Assert.False(quita.item1.active);
		Assert.NotEqual(dedo, quita.dedo.transform.position.z);
		for (int i = 0; i < 100 && !quita.item1.active; i++) {
			Engine.Frame();
		}
		Assert.True(quita.item1.active);
		Engine.Run(2);
		// After 2 more seconds the camera has turned to a yaw of 180, to the nearest degree.
		Assert.Equal(180, Camera.main.transform.eulerAngles.y, 0);
		Juego.Pulsa("imgDcha");
		// Right from the second page gives If no moves, then Points, then wraps to Move View: four
		// pages in all.
		Assert.True(Juego.EnPantalla("If no moves"));
		Juego.Pulsa("imgDcha");
		Juego.Pulsa("imgDcha");
		Assert.True(Juego.EnPantalla("Move View"));
		Juego.Pulsa("imgBack");
		Assert.True(Juego.EnPantalla("imgPlay"));
	}

	[Fact]
	public void XScaleModifayerScalesToItsShareUnlessScaleDownOnlyAndSmaller () {
		Juego.Arranca();
		Juego.Pulsa("imgHow");
		XScaleModifayer escala = Juego.En<XScaleModifayer>("items");
		escala.calulateStartOnly = true;
		Vector3 antes = escala.transform.localScale;
		escala.scaleDownOnly = true;
		// With scaleDownOnly, a share of 50% is wider than the items' present 20%, so the scale is
		// kept; 10% is narrower and is applied, giving 80 of 800 pixels.
		escala.XMaxSize = 50;
		escala.Calculate();
		Assert.Equal(antes, escala.transform.localScale);
		escala.XMaxSize = 10;
		escala.Calculate();
		Assert.Equal(Screen.width * 0.1f, PreviewScreenUtil.getObjectBounds(escala.gameObject).width, 1.5);
	}

	[Fact]
	public void ScreenPlacementPutsObjectsAtTheAnchorWithTheOffset () {
		Juego.Arranca();
		Camera cam = Camera.main;
		// The camera sits 10 back along z from the origin, so each placed object is expected at
		// screen depth 10 on the 800×600 screen.
		cam.transform.position = new Vector3(0, 0, -10);
		GameObject go = new GameObject("colocado");
		Transform t = go.transform;
		// Every overload, with or without an offset or a camera, is expected to put the object at
		// its anchor; with no offset, UpperRight is the corner (800,600).
		go.ScreenPlacement(ScreenPosition.UpperRight);
		Juego.Cerca(new Vector3(800, 600, 10), cam.WorldToScreenPoint(t.position));
		go.ScreenPlacement(ScreenPosition.Middle, cam);
		Juego.Cerca(new Vector3(400, 300, 10), cam.WorldToScreenPoint(t.position));
		// Offsets point inward: x is added on left and middle anchors and subtracted on right
		// ones, y is added on lower anchors and subtracted on the others, so Right (800,300) with
		// (10,20) gives (790,280).
		go.ScreenPlacement(ScreenPosition.LowerLeft, new Vector2(10, 20));
		Juego.Cerca(new Vector3(10, 20, 10), cam.WorldToScreenPoint(t.position));
		go.ScreenPlacement(ScreenPosition.Right, new Vector2(10, 20), cam);
		Juego.Cerca(new Vector3(790, 280, 10), cam.WorldToScreenPoint(t.position));
		t.ScreenPlacement(ScreenPosition.UpperMiddle);
		Juego.Cerca(new Vector3(400, 600, 10), cam.WorldToScreenPoint(t.position));
		t.ScreenPlacement(ScreenPosition.Left, cam);
		Juego.Cerca(new Vector3(0, 300, 10), cam.WorldToScreenPoint(t.position));
		t.ScreenPlacement(ScreenPosition.LowerMiddle, new Vector2(10, 20));
		Juego.Cerca(new Vector3(410, 20, 10), cam.WorldToScreenPoint(t.position));
		t.ScreenPlacement(ScreenPosition.UpperLeft, new Vector2(10, 20), cam);
		Juego.Cerca(new Vector3(10, 580, 10), cam.WorldToScreenPoint(t.position));
		t.ScreenPlacement(ScreenPosition.LowerRight);
		Juego.Cerca(new Vector3(800, 0, 10), cam.WorldToScreenPoint(t.position));
	}
}
