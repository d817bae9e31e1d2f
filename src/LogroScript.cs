/*
 * Builds the achievements panel. It shows the first numLogrosActivados slots and fills each one
 * with its inspector name and sprite. It then reads the comma-separated unlocked list from the
 * PlayerPrefs key "Logros" and hides the shadow over each unlocked slot. It refreshes on Start and
 * each time the object is enabled, so reopening the panel picks up achievements saved since.
 * ServiciosScript writes the same key.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogroScript : MonoBehaviour 
{
	//Variables de acceso exterior
	public RectTransform[] logros;
	/// <summary>
	/// Number of slots to show. It must not exceed the lengths of logros, nombresLogros or
	/// imagenesLogros, and only the first eight slots get a name and sprite.
	/// </summary>
	public int numLogrosActivados;
	public string nombreLogro1, nombreLogro2, nombreLogro3, nombreLogro4,nombreLogro5,nombreLogro6,nombreLogro7,nombreLogro8;
	public Sprite imagLogro1, imagLogro2, imagLogro3, imagLogro4,imagLogro5,imagLogro6,imagLogro7,imagLogro8;
	public Text[] nombresLogros;
	public Image[] imagenesLogros;
	public Image[] sombrasLogros;
	//Variables de este script
	public string[] logrosLogrados;
	public RectTransform panelLogros;
	// Use this for initialization
	void Start () 
	{
		MostrarLogros ();
	}
	void OnEnable ()
	{
		MostrarLogros ();
	}
	public void MostrarLogros ()
	{
		for (int x = 0; x < numLogrosActivados; x++)
		{
			logros [x].gameObject.SetActive (true);
		}

		for (int y = 0; y < numLogrosActivados; y++)
		{
			if (y == 0)
			{
				nombresLogros [y].text = nombreLogro1;
			}
			if (y == 1)
			{
				nombresLogros [y].text = nombreLogro2;
			}
			if (y == 2)
			{
				nombresLogros [y].text = nombreLogro3;
			}
			if (y == 3)
			{
				nombresLogros [y].text = nombreLogro4;
			}
			if (y == 4)
			{
				nombresLogros [y].text = nombreLogro5;
			}
			if (y == 5)
			{
				nombresLogros [y].text = nombreLogro6;
			}
			if (y == 6)
			{
				nombresLogros [y].text = nombreLogro7;
			}
			if (y == 7)
			{
				nombresLogros [y].text = nombreLogro8;
			}
		}

		for (int am = 0; am < numLogrosActivados; am++)
		{
			if (am == 0)
			{
				imagenesLogros [am].sprite = imagLogro1;
			}
			if (am == 1)
			{
				imagenesLogros [am].sprite = imagLogro2;
			}
			if (am == 2)
			{
				imagenesLogros [am].sprite = imagLogro3;
			}
			if (am == 3)
			{
				imagenesLogros [am].sprite = imagLogro4;
			}
			if (am == 4)
			{
				imagenesLogros [am].sprite = imagLogro5;
			}
			if (am == 5)
			{
				imagenesLogros [am].sprite = imagLogro6;
			}
			if (am == 6)
			{
				imagenesLogros [am].sprite = imagLogro7;
			}
			if (am == 7)
			{
				imagenesLogros [am].sprite = imagLogro8;
			}
		}
		string historialLogros = PlayerPrefs.GetString ("Logros");
		if (historialLogros != string.Empty)
		{
			// Saved text such as "1,3," splits into "1", "3" and "", where the trailing empty
			// entry comes from the comma appended after every number.
			logrosLogrados = historialLogros.Split (',');
		}
		ActivarLogros ();
	}

	public void ActivarLogros ()
	{
		// Length-1 skips the empty entry left by the trailing comma; for example, "1,3," gives
		// indexes 0 and 1. Shadows are only turned off here, never back on.
		for (int x = 0; x < logrosLogrados.Length-1; x++)
		{
			if (logrosLogrados [x] == "1")
			{
				sombrasLogros [0].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "2")
			{
				sombrasLogros [1].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "3")
			{
				sombrasLogros [2].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "4")
			{
				sombrasLogros [3].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "5")
			{
				sombrasLogros [4].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "6")
			{
				sombrasLogros [5].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "7")
			{
				sombrasLogros [6].gameObject.SetActive (false);
			}
			if (logrosLogrados [x] == "8")
			{
				sombrasLogros [7].gameObject.SetActive (false);
			}
		}
	}

	public void CerrarLogros ()
	{
		panelLogros.gameObject.SetActive (false);

	}
}
