/*
 * Counts TiempoDelay down by frame time and loads the Menu scene once it reaches zero. The public
 * AnimarTexto starts the text animation and its sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LogoScript : MonoBehaviour 
{
	public float TiempoDelay;
	public Animator animacionTexto;
	public AudioSource audioSonido;

	private bool timing = true;

	public void AnimarTexto()
	{
		animacionTexto.SetBool ("Iniciar", true);
		audioSonido.Play ();
	}

	void Update ()
	{
		if(timing)
		{
			TiempoDelay -= Time.deltaTime;
			if (TiempoDelay <= 0)
			{
				SceneManager.LoadScene ("Menu");
				// Clearing the flag keeps later frames from loading the scene again.
				timing = false;
			}
		}
	}
}
