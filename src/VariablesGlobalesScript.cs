/// <summary>
/// Ad status texts that Temporal shows on screen.
/// </summary>
public static class VariablesGlobalesScript
{
	public static string textoBanner, textoMedio, textoInteres;
}
