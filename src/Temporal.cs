/*
 * Copies three static text values from VariablesGlobalesScript into three labels every frame, so
 * the labels follow any change.
 */
using UnityEngine;
using UnityEngine.UI;

public class Temporal : MonoBehaviour {

	public Text Ban, Med, Int;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Ban.text = VariablesGlobalesScript.textoBanner;
		Med.text = VariablesGlobalesScript.textoMedio;
		Int.text = VariablesGlobalesScript.textoInteres;
	}
}
