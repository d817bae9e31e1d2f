/*
 * Drives the splash and menu scripts through Program's scene builders, clicks and waits, then
 * checks texts, which objects Find still reaches, saved prefs and the scene, URL and Quit that
 * Engine recorded. The constructor, which xUnit runs before each test, wipes PlayerPrefs, clears
 * those records, sets English and rebuilds Menu, which also empties Engine.objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, in the scenes as the start builds them; one class, since the engine's state is static.
/// </summary>
public class Tests
{
	public Tests ()
	{
		PlayerPrefs.DeleteAll ();
		Engine.scene = Engine.url = null;
		Engine.quit = false;
		Application.systemLanguage = SystemLanguage.English;
		Program.Menu ();
	}

	/// <summary>
	/// Find skips inactive objects, so this throws for anything hidden.
	/// </summary>
	static T Script<T> (string nombre) => GameObject.Find (nombre).GetComponent<T> ();

	// Nothing asked for in the first seconds, then the scene, and never again.
	static void PideUnaVez (int antes, int despues, string escena)
	{
		Program.Esperar (antes);
		Assert.Null (Engine.scene);
		Program.Esperar (despues);
		Assert.Equal (escena, Engine.scene);
		Engine.scene = null;
		Program.Esperar (1);
		Assert.Null (Engine.scene);
	}

	[Fact]
	public void SplashAnimatesThenLoadsMenuOnce ()
	{
		LogoScript logo = Program.Logo ();
		logo.AnimarTexto ();
		Assert.True (logo.animacionTexto.GetBool ("Iniciar") && logo.audioSonido.isPlaying);
		PideUnaVez (2, 2, "Menu");
	}

	[Fact]
	public void MenuTextsAreSpanishOnlyOnASpanishSystem ()
	{
		Program.Clic ("esperar 0");
		Assert.Equal ("speed", Script<Text> ("Velocidad").text);
		Application.systemLanguage = SystemLanguage.Spanish;
		// Rebuilding gives fresh English texts, so the Spanish ones below can only come from the
		// frame after the change.
		Program.Menu ();
		Program.Clic ("esperar 0");
		Assert.Equal ("Mientras mas falles ->", Script<Text> ("Fallo").text);
		Assert.Equal ("Mas rapido va el juego ->", Script<Text> ("MasRapido").text);
		Assert.Equal ("Cada 3 pases acertados, la velocidad del juego se reduce 1 punto", Script<Text> ("Tip").text);
		Assert.Equal ("velocidad", Script<Text> ("Velocidad").text);
	}

	[Fact]
	public void TemporalShowsTheBannerAsShown ()
	{
		Program.Clic ("esperar 0");
		// The Appodeal stub sends Loaded then Shown for an initialized banner, so Shown is the
		// last status.
		Assert.Equal ("Banner mostrado", Script<Text> ("Ban").text);
	}

	[Fact]
	public void ExitPanelShowsAnInterstitialEachTimeAndQuits ()
	{
		for (int vez = 0; vez < 2; vez++)
		{
			// Clearing the status each round means only this click can fill Int, so the second
			// round needs a fresh interstitial.
			VariablesGlobalesScript.textoInteres = null;
			Program.Clic ("Menu.MostrarPanelSalir");
			Assert.Equal ("Interstitial mostrado", Script<Text> ("Int").text);
			Assert.NotNull (GameObject.Find ("PanelSalir"));
		}
		Program.Clic ("Menu.EsconderPanelSalir");
		Assert.Null (GameObject.Find ("PanelSalir"));
		Program.Clic ("Menu.SalirJuego");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void InterstitialNotLoadedWhenNoneIsCached ()
	{
		// Awake cached one interstitial; the first show uses it, so the second finds none.
		AppOdealScript.appOdealScript.MostrarInterstitial ();
		AppOdealScript.appOdealScript.MostrarInterstitial ();
		Assert.Equal ("Interstitial no cargado", VariablesGlobalesScript.textoInteres);
	}

	[Theory]
	[InlineData ("RatearJuego", "market://details?id=com.example.thisgame")]
	[InlineData ("MasJuegos", "market://details?id=com.example.moregames")]
	[InlineData ("AbrirAdJuego", "market://details?id=com.example.featuredgame")]
	public void StoreButtonsOpenTheirUrls (string boton, string url)
	{
		Program.Clic ("Menu." + boton);
		Assert.Equal (url, Engine.url);
	}

	[Fact]
	public void AchievementsPanelHidesTheShadowsOfSavedAchievements ()
	{
		PlayerPrefs.SetString ("Logros", "3,7,");
		Program.Clic ("Menu.MostrarLogros");
		for (int n = 1; n <= 8; n++)
		{
			Assert.Equal ("Logro " + n, Script<Text> ("NombreLogro" + n).text);
			Assert.Equal ("logro" + n, Script<Image> ("ImagenLogro" + n).sprite.name);
			// Saved numbers 3 and 7 should leave their shadows inactive, where Find returns null;
			// the other six stay findable.
			Assert.Equal (n != 3 && n != 7, GameObject.Find ("SombraLogro" + n) != null);
		}
		Program.Clic ("Logros.CerrarLogros");
		Assert.Null (GameObject.Find ("Logros"));
		Program.Clic ("Menu.MostrarLeaderBoard");
		Assert.NotNull (GameObject.Find ("LeaderBoard"));
	}

	[Fact]
	public void GameSceneIsAskedForOnceAfterTwoSeconds ()
	{
		Program.Clic ("Menu.ComenzarJuego");
		// Counting the click's own frame, no scene by 11 frames (1.1 s), EscenaJuego by 21.
		PideUnaVez (1, 1, "EscenaJuego");
	}

	[Fact]
	public void UnlockingSavesEachAchievementOnceAndShowsIt ()
	{
		ServiciosScript servicios = Script<ServiciosScript> ("Servicios");
		foreach (var (numero, historial) in new[] { (3, "3,"), (7, "3,7,") })
		{
			Program.Clic ("Servicios.DesbloquearLogro " + numero);
			Assert.Equal (historial, PlayerPrefs.GetString ("Logros"));
			Assert.Equal ("Logro " + numero, Script<Text> ("TextoAviso").text);
			Assert.Equal ("logro" + numero, Script<Image> ("ImagenAviso").sprite.name);
			Assert.True (servicios.animacion.GetBool ("Animar"));
		}
		// With the notice hidden, unlocking 3 again must neither save it twice nor show the
		// notice.
		servicios.animacion.gameObject.SetActive (false);
		Program.Clic ("Servicios.DesbloquearLogro 3");
		Assert.Equal ("3,7,", PlayerPrefs.GetString ("Logros"));
		Assert.False (servicios.animacion.gameObject.activeSelf);
		// 9 has no slot among the eight; it is expected saved, with an empty notice text and no
		// sprite.
		Program.Clic ("Servicios.DesbloquearLogro 9");
		Assert.Equal ("3,7,9,", PlayerPrefs.GetString ("Logros"));
		Assert.Equal ("", servicios.texto.text);
		Assert.Null (servicios.imagen.sprite);
	}
}
