// The start: plays Unity's part. It builds the scenes Logo and Menu as the editor's scenes hold them,
// runs the frames and turns each line of standard input into a click.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads Logo, then Menu, and delivers the typed clicks until the input ends, Quit or EscenaJuego.
/// </summary>
public static class Program
{
	/// <summary>
	/// The splash gets one AnimarTexto call and then 0.1-second frames until a script asks
	/// SceneManager for Menu; only then is Menu built, since Program.Menu clears the Logo objects.
	/// </summary>
	public static void Main ()
	{
		Logo ().AnimarTexto ();
		while (Engine.scene != "Menu")
		{
			Engine.Frame (0.1f);
		}
		Menu ();
		Cuadro ();
		string linea;
		// The checks come before each read, so a click that quits or asks for EscenaJuego ends the
		// loop without reading another line; end of input (null) ends it too.
		while (!Engine.quit && Engine.scene != "EscenaJuego" && (linea = Console.ReadLine ()) != null)
		{
			Clic (linea);
		}
		if (Engine.scene == "EscenaJuego")
		{
			Console.WriteLine ("The scripts of EscenaJuego are not in this project: the start ends here.");
		}
	}

	/// `Objeto.Metodo`, `Objeto.Metodo N` or `esperar N`, then one frame.
	public static void Clic (string linea)
	{
		// A space splits the method from its one number: "Servicios.DesbloquearLogro 3" gives two
		// parts, "Menu.SalirJuego" one.
		string[] partes = linea.Split (' ');
		if (partes[0] == "esperar")
		{
			Esperar (int.Parse (partes[1]));
		}
		else
		{
			string[] destino = partes[0].Split ('.');
			// Find sees only active objects, and the object's first MonoBehaviour is used, so
			// naming an inactive panel such as PanelSalir throws here.
			MonoBehaviour script = GameObject.Find (destino[0]).GetComponent<MonoBehaviour> ();
			// With no number the method is invoked with null arguments, which suits a method with
			// no parameters.
			object[] argumentos = partes.Length > 1 ? new object[] { int.Parse (partes[1]) } : null;
			script.GetType ().GetMethod (destino[1]).Invoke (script, argumentos);
		}
		// The printout adds one more frame, so "esperar 0" runs exactly one frame.
		Cuadro ();
	}

	public static void Esperar (int segundos)
	{
		// Ten frames a second: esperar 3 runs 30 frames of 0.1 s.
		for (int n = 0; n < segundos * 10; n++)
		{
			Engine.Frame (0.1f);
		}
	}

	/// One frame, then each active object: its name, and its text or its image's sprite.
	static void Cuadro ()
	{
		Engine.Frame (0.1f);
		foreach (GameObject objeto in Engine.objects.Where (o => o.activeInHierarchy))
		{
			Text texto = objeto.GetComponent<Text> ();
			Image imagen = objeto.GetComponent<Image> ();
			// A text wins over an image; an image with no sprite prints the name and a colon only.
			Console.WriteLine (objeto.name + (texto != null ? ": " + texto.text : imagen != null ? ": " + imagen.sprite?.name : ""));
		}
	}

	public static LogoScript Logo ()
	{
		Engine.objects.Clear ();
		// Adding a script to an active object runs its Awake and OnEnable at once, before the
		// fields below are set; Start waits for the first frame, by which time they are set.
		LogoScript logo = Objeto ("Logo").AddComponent<LogoScript> ();
		logo.TiempoDelay = 3;
		logo.animacionTexto = logo.gameObject.AddComponent<Animator> ();
		logo.audioSonido = logo.gameObject.AddComponent<AudioSource> ();
		return logo;
	}

	public static void Menu ()
	{
		Engine.objects.Clear ();
		IdiomaMenuScript idioma = Objeto ("Idioma").AddComponent<IdiomaMenuScript> ();
		idioma.fallo = Texto ("Fallo", "The more you miss ->");
		idioma.masRapido = Texto ("MasRapido", "The faster the game goes ->");
		idioma.tip = Texto ("Tip", "Every 3 passes made, the game speed drops 1 point");
		idioma.velocidad = Texto ("Velocidad", "speed");
		Objeto ("AppOdeal").AddComponent<AppOdealScript> ();
		Objeto ("Inicio").AddComponent<InicioMenuScript> ();
		ManejadorBotoneMenuScript menu = Objeto ("Menu").AddComponent<ManejadorBotoneMenuScript> ();
		// Panels start inactive: Find cannot reach them, and LogroScript on Logros stays asleep
		// until the panel is activated.
		menu.panelSalir = Objeto ("PanelSalir", null, false).GetComponent<RectTransform> ();
		menu.leaderBoard = Objeto ("LeaderBoard", null, false).GetComponent<RectTransform> ();
		GameObject panel = Objeto ("Logros", null, false);
		menu.logros = panel.GetComponent<RectTransform> ();
		LogroScript logro = panel.AddComponent<LogroScript> ();
		logro.panelLogros = menu.logros;
		logro.numLogrosActivados = 8;
		logro.logrosLogrados = new string[0];
		logro.logros = new RectTransform[8];
		logro.nombresLogros = new Text[8];
		logro.imagenesLogros = new Image[8];
		logro.sombrasLogros = new Image[8];
		for (int n = 1; n <= 8; n++)
		{
			GameObject hueco = Objeto ("Logro" + n, panel, false);
			logro.logros[n - 1] = hueco.GetComponent<RectTransform> ();
			logro.nombresLogros[n - 1] = Texto ("NombreLogro" + n, "", hueco);
			logro.imagenesLogros[n - 1] = Objeto ("ImagenLogro" + n, hueco).AddComponent<Image> ();
			logro.sombrasLogros[n - 1] = Objeto ("SombraLogro" + n, hueco).AddComponent<Image> ();
			// Per-slot fields are set by name: for n = 3, nombreLogro3 gets "Logro 3" and
			// imagLogro3 a sprite named logro3.
			typeof (LogroScript).GetField ("nombreLogro" + n).SetValue (logro, "Logro " + n);
			typeof (LogroScript).GetField ("imagLogro" + n).SetValue (logro, new Sprite { name = "logro" + n });
		}
		ServiciosScript servicios = Objeto ("Servicios").AddComponent<ServiciosScript> ();
		servicios.logros = logro;
		servicios.animacion = Objeto ("Aviso", null, false).AddComponent<Animator> ();
		servicios.imagen = Objeto ("ImagenAviso", servicios.animacion.gameObject).AddComponent<Image> ();
		servicios.texto = Texto ("TextoAviso", "", servicios.animacion.gameObject);
		Temporal temporal = Objeto ("Temporal").AddComponent<Temporal> ();
		temporal.Ban = Texto ("Ban", "");
		temporal.Med = Texto ("Med", "");
		temporal.Int = Texto ("Int", "");
	}

	static GameObject Objeto (string nombre, GameObject padre = null, bool activo = true)
	{
		GameObject objeto = new GameObject (nombre);
		objeto.transform.SetParent (padre?.transform);
		// Deactivating a fresh object wakes nothing, and activating one changes nothing, since it
		// starts active.
		objeto.SetActive (activo);
		return objeto;
	}

	static Text Texto (string nombre, string texto, GameObject padre = null)
	{
		Text componente = Objeto (nombre, padre).AddComponent<Text> ();
		componente.text = texto;
		return componente;
	}
}
