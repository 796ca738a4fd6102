// The three level kinds, their HUD and the saved progress, played through the example's scenes.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test begins with Juego.Arranca, which points PlayerPrefs at a new temporary file, so a
/// level saved by one test is never seen by another; the game is driven only through taps, button
/// names, frames and run time.
/// </summary>
public class NivelesTests {

	/// <summary>A cube level with its items recoloured by position, past its 2 s banner.</summary>
	static CreaPantalla3DOCL Cubo (int guardado, int nivel, Func<Vector3, int> color) {
		// The level is saved first so that level select offers the button Juega presses; as the
		// level select tests show, only levels up to the saved one get a numbered button.
		Juego.Arranca(guardado);
		Juego.Juega(nivel);
		CreaPantalla3DOCL crea = Juego.En<CreaPantalla3DOCL>("PlanoIniciador");
		// Colours are set before any time passes, so the first group checks see the chosen layout
		// instead of the one the level dealt.
		foreach (GameObject item in crea.list) {
			item.GetComponent<ItemScriptOCL>().cualColor = color(item.transform.position);
		}
		Engine.Run(2.1f);
		return crea;
	}

	/// <summary>
	/// On the 3×3×3 cube, whose coordinates run from -1 to 1, this picks exactly (0,0,-1) and
	/// (1,0,-1): two touching items that form one group of two.
	/// </summary>
	static bool Pareja (Vector3 p) {
		return p.y == 0 && p.z == -1 && p.x >= 0;
	}

	[Fact]
	public void TutorialTakesOnlyEachStepsColourAndItsWinUnlocksLevel2 () {
		ObjetoConInfo ini = Juego.Arranca();
		Juego.Juega(1);
		Assert.True(Juego.EnPantalla("imgClearAll"));
		Engine.Run(2.1f);
		Assert.True(Juego.EnPantalla("tutorial") && Juego.EnPantalla("move the view"));
		// Level 1 is the 2×2×2 tutorial cube with centres at ±0.5, so its 8 items sit on the
		// layers y 0 and 1.
		List<GameObject> items = Juego.En<CreaPantalla3Tut>("PlanoIniciador").list;
		ToucherTut toucher = Camera.main.GetComponent<ToucherTut>();
		Juego.Toca(Juego.Item(items, -0.5f, 1, -0.5f));
		Engine.Drag(40, -80);
		// A tap on a top item followed by a drag of the view is counted as the first tutorial
		// step.
		Assert.Equal(1, toucher.cont);
		Juego.Toca(Juego.Item(items, -0.5f, 0, -0.5f));
		Engine.Run(1);
		// The tap on a bottom item is not this step's colour, so all 8 items stay; the next tap on
		// the top item removes a pair, leaving 6.
		Assert.Equal(8, items.Count);
		Juego.Toca(Juego.Item(items, -0.5f, 1, -0.5f));
		Engine.Run(1);
		Assert.Equal(6, items.Count);
		Assert.True(Juego.EnPantalla("click on white meringues"));
		Juego.Toca(Juego.Item(items, -0.5f, 1, 0.5f));
		Engine.Run(1);
		Juego.Toca(Juego.Item(items, -0.5f, 0, -0.5f));
		Engine.Run(2);
		Assert.Empty(items);
		Assert.True(Juego.EnPantalla("imgExito") && Juego.EnPantalla("24"));
		// The win saves level 2 as unlocked both in the game state and in PlayerPrefs.
		Assert.Equal(2, ini.nivel);
		Assert.Equal(2, PlayerPrefs.GetInt("level", 0));
		Juego.Pulsa("imgNext");
		Assert.Equal(2, ini.nivelSelec);
		// Next logs an interstitial ad first; the scene load for level 2 is the last log line.
		Assert.Contains("ad: interstitial shown", Engine.log);
		Assert.Equal("load level: PlantillaStage3dOrdenaConLista", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void TutorialLossOffersTryWhichReplaysIt () {
		Juego.Arranca();
		Juego.Juega(1);
		Engine.Run(2.1f);
		// The loss flag is set directly, so the failure screen appears on the next frame without
		// playing out any moves.
		Camera.main.GetComponent<BarraArribaTut>().perdisteSinMoves = true;
		Engine.Frame();
		Assert.True(Juego.EnPantalla("imgFallo"));
		Juego.Pulsa("imgTry");
		Assert.Equal("load level: Level1Tutorial", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void TappingAGroupRemovesItAndScoresItsSizeSquared () {
		// Pareja gives the pair colour 1, and Tablero gives every other item 2 or 3 by the parity
		// of x+y+z; touching items differ by 1 in one coordinate, so their parities differ and no
		// other group exists.
		CreaPantalla3DOCL crea = Cubo(20, 2, p => Pareja(p) ? 1 : Juego.Tablero(p));
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Assert.Equal(25, crea.list.Count);
		// The pair is removed at once (27 to 25), but the score of 2² = 4 and its "+4" are checked
		// only after 0.3 s.
		Engine.Run(0.3f);
		Assert.Equal(4, Camera.main.GetComponent<BarraArriba2>().puntuacionTotal);
		Assert.True(Juego.EnPantalla("+4"));
		Assert.Contains("sound: soundPop", Engine.log);
	}

	[Fact]
	public void ALoneItemRemovesAndScoresNothing () {
		// With only Tablero colours, (0,0,-1) has no neighbour of its colour, so the tap leaves
		// all 27 items and scores 0.
		CreaPantalla3DOCL crea = Cubo(20, 2, Juego.Tablero);
		GameObject solo = Juego.Item(crea.list, 0, 0, -1);
		Juego.Toca(solo);
		Engine.Run(1);
		Assert.Equal(27, crea.list.Count);
		Assert.Equal(0, Camera.main.GetComponent<BarraArriba2>().puntuacionTotal);
		// once it touches its colour, a tap on the other one takes both
		GameObject vecino = Juego.Item(crea.list, 1, 0, -1);
		vecino.GetComponent<ItemScriptOCL>().cualColor = 4;
		solo.GetComponent<ItemScriptOCL>().cualColor = 4;
		Juego.Toca(vecino);
		Assert.Equal(25, crea.list.Count);
	}

	[Fact]
	public void TapsAreBlockedUntilTheItemsAboveHaveSettled () {
		// Besides the pair, (-1,1,-1) and (-1,2,-1) get colour 4: a second group of two in a
		// column that does not move when the items above the pair fall.
		CreaPantalla3DOCL crea = Cubo(20, 2, p => Pareja(p) ? 1 : (p.x == -1 && p.z == -1 && p.y > 0 ? 4 : Juego.Tablero(p)));
		GameObject otro = Juego.Item(crea.list, -1, 2, -1);
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Assert.Equal(25, crea.list.Count);
		// After 0.1 s the items above the pair are still falling and apantalla is active, so the
		// tap on otro is dropped: after 2 s the count is still 25 and apantalla is off, and only
		// the next tap removes the pair, giving 23.
		Engine.Run(0.1f);
		Assert.True(crea.apantalla.active);
		Juego.Toca(otro);
		Engine.Run(2);
		Assert.Equal(25, crea.list.Count);
		Assert.False(crea.apantalla.active);
		Juego.Toca(otro);
		Assert.Equal(23, crea.list.Count);
	}

	[Fact]
	public void WithNoGroupUnderHalfTheCubeIsRestackedAndUnder15ItLoses () {
		// Every item below y 2 gets colour 1, one group of 18; removing it leaves the 9 of the top
		// layer, under half of 27 and under 15, so the test expects them restacked within x -1 to
		// 1 and a loss.
		CreaPantalla3DOCL crea = Cubo(20, 2, p => p.y < 2 ? 1 : Juego.Tablero(p));
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Engine.Run(3);
		Assert.Equal(9, crea.list.Count);
		Assert.All(crea.list, i => Assert.Contains(i.transform.position.x, new[] { -1f, 0f, 1f }));
		Assert.True(Juego.EnPantalla("imgFallo"));
		Juego.Pulsa("imgTry");
		Assert.Equal("load level: PlantillaStage3dOrdenaConLista", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void ClearingTheCubeWinsUnlocksOnceAndNextLoadsTheNextLevel () {
		// All 27 items share colour 1, so one tap clears the cube as one group scoring 27² = 729;
		// level 3 is unlocked from a save of 2, and soundWin is logged once across 3 s of frames.
		CreaPantalla3DOCL crea = Cubo(2, 2, p => 1);
		ObjetoConInfo ini = Juego.En<ObjetoConInfo>("InfoObject");
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Engine.Run(3);
		Assert.True(Juego.EnPantalla("imgExito") && Juego.EnPantalla("729"));
		Assert.Equal(3, ini.nivel);
		Assert.Equal(3, PlayerPrefs.GetInt("level", 0));
		Assert.Equal(1, Juego.Veces("sound: soundWin"));
		Juego.Pulsa("imgNext");
		Assert.Equal(3, ini.nivelSelec);
		Assert.Equal("load level: PlantillaStage3dOrdenaConLista", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void WinningLevel20UnlocksNothingAndNextGoesToLevelSelect () {
		// Winning level 20 leaves the saved level at 20, and the win screen offers imgSoonMore
		// where other levels offer imgNext.
		CreaPantalla3DOCL crea = Cubo(20, 20, p => 1);
		ObjetoConInfo ini = Juego.En<ObjetoConInfo>("InfoObject");
		Juego.Toca(crea.list[0]);
		Engine.Run(3);
		Assert.Equal(20, ini.nivel);
		Juego.Pulsa("imgSoonMore");
		Assert.Equal("load level: SeleccionaNivel", Engine.log[Engine.log.Count - 1]);
	}

	/// <summary>Level 5, a renewing level, with its items recoloured by position.</summary>
	static CreaPantalla3D2 Renueva (Func<Vector3, int> color) {
		// Level 5 must be saved to be offered; only 0.1 s passes before the tests tap, with no 2 s
		// banner wait as in Cubo.
		Juego.Arranca(5);
		Juego.Juega(5);
		CreaPantalla3D2 crea = Juego.En<CreaPantalla3D2>("PlanoIniciador");
		foreach (GameObject item in crea.list) {
			item.GetComponent<ItemScript2>().cualColor = color(item.transform.position);
		}
		Engine.Run(0.1f);
		return crea;
	}

	[Fact]
	public void RenewingLevelReplacesRemovedItemsAndEachRemovalCostsAMove () {
		CreaPantalla3D2 crea = Renueva(p => Pareja(p) ? 1 : Juego.Tablero(p));
		BarraArriba barra = Camera.main.GetComponent<BarraArriba>();
		// The HUD starts with a goal of 750 points and 15 moves.
		Assert.True(Juego.EnPantalla("750 points") && Juego.EnPantalla("15"));
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Engine.Run(0.3f);
		// The removed pair is replaced at once, so the count stays 27; moves fall from 15 to 14
		// and the score is 2² = 4.
		Assert.Equal(27, crea.list.Count);
		Assert.Equal(14, barra.movimientos);
		Assert.Equal(4, barra.puntuacionTotal);
		Assert.True(crea.apantalla.active);
		Engine.Run(3);
		Assert.False(crea.apantalla.active);
		// Once all has settled, every item is at most at y 2, the top layer of the cube, within a
		// margin of 0.001.
		Assert.All(crea.list, i => Assert.True(i.transform.position.y <= 2.001f));
	}

	[Fact]
	public void RenewingLevelLosesWhenItsMovesRunOutAndTryReplays () {
		CreaPantalla3D2 crea = Renueva(p => Pareja(p) ? 1 : Juego.Tablero(p));
		// With one move left, the single removal spends it and the level is lost.
		Camera.main.GetComponent<BarraArriba>().movimientos = 1;
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Engine.Run(3);
		Assert.True(Juego.EnPantalla("imgFallo"));
		Juego.Pulsa("imgTry");
		Assert.Equal("load level: PlantillaStage3dRenueva", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void RenewingLevelWinsAtItsPointsAndNextLoadsTheNextLevel () {
		CreaPantalla3D2 crea = Renueva(p => Pareja(p) ? 1 : Juego.Tablero(p));
		ObjetoConInfo ini = Juego.En<ObjetoConInfo>("InfoObject");
		// A goal of 4 is met by the one pair of 2² points, so the tap wins and unlocks level 6
		// from a save of 5.
		Camera.main.GetComponent<BarraArriba>().puntNecesaria = 4;
		Juego.Toca(Juego.Item(crea.list, 0, 0, -1));
		Engine.Run(3);
		Assert.True(Juego.EnPantalla("imgExito"));
		Assert.Equal(6, ini.nivel);
		Juego.Pulsa("imgNext");
		Assert.Equal(6, ini.nivelSelec);
		Assert.Equal("load level: PlantillaStage3dOrdenaConLista", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void HudZoomsAndOrbitsWithinBoundsTogglesAudioAndExits () {
		ObjetoConInfo ini = Juego.Arranca(20);
		Juego.Juega(9);
		Engine.Run(0.1f);
		MouseOrbitC orbita = Camera.main.GetComponent<MouseOrbitC>();
		Juego.Pulsa("imgLupapeque");
		// The first zoom-out press puts the camera 16 from its target; 25 more presses stop at 25,
		// and 25 zoom-in presses stop at 5.
		Assert.Equal(16, (orbita.transform.position - orbita.target.position).magnitude, 3);
		for (int i = 0; i < 25; i++) {
			Juego.Pulsa("imgLupapeque");
		}
		Assert.Equal(25, orbita.distance);
		for (int i = 0; i < 25; i++) {
			Juego.Pulsa("imgLupagrande");
		}
		Assert.Equal(5, orbita.distance);
		// Drags of 1000 and 2000 pixels overshoot both ends, so orbita.y stops at its bounds, 80
		// and then -20, while the camera stays 5 from the target.
		Engine.Drag(100, -1000);
		Assert.Equal(80, orbita.y);
		Assert.Equal(50, orbita.x, 3);
		Engine.Drag(0, 2000);
		Assert.Equal(-20, orbita.y);
		Assert.Equal(5, (orbita.transform.position - orbita.target.position).magnitude, 3);
		Juego.Pulsa("imgMusicSi");
		Juego.Pulsa("imgSoundSi");
		Assert.False(ini.musica || ini.sound);
		Assert.True(Juego.EnPantalla("imgMusicNo") && Juego.EnPantalla("imgSoundNo"));
		Juego.Pulsa("imgExit");
		Assert.Equal("load level: Inicio", Engine.log[Engine.log.Count - 1]);
		// Escape during a level, handled on the next frame, also loads the title scene Inicio.
		Juego.Juega(2);
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("load level: Inicio", Engine.log[Engine.log.Count - 1]);
	}

	[Fact]
	public void TheUnlockedLevelIsReadAtStartAndSurvivesARestart () {
		ObjetoConInfo ini = Juego.Arranca();
		Assert.Equal(1, ini.nivel);
		Juego.Juega(1);
		Engine.Run(2.1f);
		BarraArribaTut barra = Camera.main.GetComponent<BarraArribaTut>();
		// Setting both flags in one frame still leaves the win saved: after the restart level 2 is
		// read as unlocked.
		barra.ganaste = true;
		barra.perdisteSinMoves = true;
		Engine.Frame();
		// Reinicia resets the engine but keeps UNITY_PLAYERPREFS, so the saved level is read back
		// from the same file.
		ini = Juego.Reinicia();
		Assert.Equal(2, ini.nivel);
		Juego.Pulsa("imgPlay");
		Assert.True(Juego.EnPantalla("2"));
		Assert.False(Juego.EnPantalla("3"));
	}

	[Fact]
	public void DefineValoresGivesEveryLevelUsableValues () {
		ObjetoConInfo ini = Juego.Arranca();
		for (int n = 1; n <= 20; n++) {
			ini.nivelSelec = n;
			ini.defineValores();
			// Only level 1 has a matrix size of 2; every goal is above 4 points a move, more than
			// removing one pair (2² = 4) with every move could reach.
			Assert.Equal(n == 1, ini.tamMatriz == 2);
			Assert.InRange(ini.tamMatriz, 2, 5);
			Assert.InRange(ini.numColores, 3, 4);
			Assert.True(ini.puntuacionNecesaria > 4 * ini.movimientos);
		}
	}
}
