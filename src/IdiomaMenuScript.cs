/*
 * At Start, switches four menu labels to Spanish text when the device's system language is
 * Spanish. Otherwise the labels keep the text set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class IdiomaMenuScript : MonoBehaviour 
{
	public Text fallo, masRapido, tip, velocidad;
	SystemLanguage lenguaje;

	void Awake()
	{
		lenguaje = SystemLanguage.Spanish;
	}

	void Start () 
	{
		if (Application.systemLanguage == lenguaje) 
		{
			fallo.text = "Mientras mas falles ->";
			masRapido.text = "Mas rapido va el juego ->";
			tip.text = "Cada 3 pases acertados, la velocidad del juego se reduce 1 punto";
			velocidad.text = "velocidad";
		}
	}
}
