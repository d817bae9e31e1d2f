/*
 * Main menu button handlers for the exit panel, quitting, store links, and the achievements and
 * leaderboard panels. It also handles a delayed start that loads EscenaJuego two seconds after
 * ComenzarJuego, using the Update timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ManejadorBotoneMenuScript : MonoBehaviour
{
  
    public RectTransform panelSalir;

    /// <summary>
    /// Seconds accumulated only while cambiarEscena is set; never reset.
    /// </summary>
    private float tiempoTranscurrido;
    private float tiempoDeEspera = 2f;
    private bool cambiarEscena;
    public RectTransform leaderBoard;
    public RectTransform logros;
   
    void Update()
    {
        if (cambiarEscena)
        {
            controlarTiempo();
        }
    }

    public void MostrarPanelSalir()
    {
        AppOdealScript.appOdealScript.MostrarInterstitial();
        AppOdealScript.appOdealScript.CargarCacheInterstitial();
        panelSalir.gameObject.SetActive(true);
    }

    public void EsconderPanelSalir()
    {
        panelSalir.gameObject.SetActive(false);
    }

    public void SalirJuego()
    {
        Application.Quit();
    }

    public void ComenzarJuego()
    {
        // Only sets the flag; Update then accumulates time until tiempoDeEspera has passed.
        cambiarEscena = true;
    }

    public void RatearJuego()
    {
        Application.OpenURL("market://details?id=com.example.thisgame");
    }

    public void MostrarLogros()
    {
		logros.gameObject.SetActive(true);
    }

    public void MasJuegos()
    {
        Application.OpenURL("market://details?id=com.example.moregames");
    }

    public void MostrarLeaderBoard()
    {
        leaderBoard.gameObject.SetActive(true);
    }

    public void AbrirAdJuego()
    {
        Application.OpenURL("market://details?id=com.example.featuredgame");
    }

    private void controlarTiempo()
    {
        tiempoTranscurrido += Time.deltaTime;
        if (tiempoTranscurrido >= tiempoDeEspera)
        {
            // Clearing the flag stops the timer, so the load runs once.
            cambiarEscena = false;
            SceneManager.LoadScene("EscenaJuego");
            // The huge wait keeps a later ComenzarJuego from reaching the threshold again, because
            // tiempoTranscurrido is never reset.
            tiempoDeEspera = 4000000f;
            
        }
    }
}
