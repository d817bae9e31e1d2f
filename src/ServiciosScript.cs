/*
 * Unlocks an achievement by number. If the number is not already in the comma-separated list under
 * the PlayerPrefs key "Logros", it appends the number with a trailing comma. It then shows a popup
 * with the matching name and sprite from the LogroScript reference and triggers the popup's
 * animation. LogroScript reads the same list.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServiciosScript : MonoBehaviour 
{
	public LogroScript logros;
	public Image imagen;
	public Animator animacion;
	public Text texto;

	public void DesbloquearLogro (int numLogro)
	{
		if (!RevisarLogro (numLogro))
		{
			animacion.gameObject.SetActive (true);
			string historialLogros = PlayerPrefs.GetString ("Logros");
			// Every number gets a trailing comma; for example, "" then 3 gives "3,", and 5 then
			// gives "3,5,".
			historialLogros = historialLogros + numLogro + ",";
			PlayerPrefs.SetString ("Logros", historialLogros);

			string nombreLogro = string.Empty;
			// Numbers outside 1 to 8 are still saved but show an empty name and a null sprite.
			Sprite imagLogro = null;

			if (numLogro == 1)
			{
				nombreLogro = logros.nombreLogro1;
				imagLogro = logros.imagLogro1;
			}
			if (numLogro == 2)
			{
				nombreLogro = logros.nombreLogro2;
				imagLogro = logros.imagLogro2;
			}
			if (numLogro == 3)
			{
				nombreLogro = logros.nombreLogro3;
				imagLogro = logros.imagLogro3;
			}
			if (numLogro == 4)
			{
				nombreLogro = logros.nombreLogro4;
				imagLogro = logros.imagLogro4;
			}
			if (numLogro == 5)
			{
				nombreLogro = logros.nombreLogro5;
				imagLogro = logros.imagLogro5;
			}
			if (numLogro == 6)
			{
				nombreLogro = logros.nombreLogro6;
				imagLogro = logros.imagLogro6;
			}
			if (numLogro == 7)
			{
				nombreLogro = logros.nombreLogro7;
				imagLogro = logros.imagLogro7;
			}
			if (numLogro == 8)
			{
				nombreLogro = logros.nombreLogro8;
				imagLogro = logros.imagLogro8;
			}
			imagen.sprite = imagLogro;
			texto.text = nombreLogro;
			animacion.SetBool ("Animar", true);
		}
	}
	private bool RevisarLogro (int numLogro)
	{
		bool logroRevisado = false;
		string historial = PlayerPrefs.GetString ("Logros");
		string[] historialLogros = historial.Split (',');
		if (historialLogros != null)
		{
			// Length-1 skips the empty string after the last comma. An empty history splits into
			// one empty entry, so nothing matches.
			for (int x = 0; x < historialLogros.Length-1; x++)
			{
				if (historialLogros [x] == numLogro.ToString ())
				{
					logroRevisado = true;
				}
			}
		}
		return logroRevisado;
	}
}
