using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
	[Fact]
	public void TemporalShowsTheBannerAsShown ()
	{
		new GameObject ("AppOdeal").AddComponent<AppOdealScript> ();
		new GameObject ("Inicio").AddComponent<InicioMenuScript> ();
		Temporal temporal = new GameObject ("Temporal").AddComponent<Temporal> ();
		temporal.Ban = new GameObject ("Ban").AddComponent<Text> ();
		temporal.Med = new GameObject ("Med").AddComponent<Text> ();
		temporal.Int = new GameObject ("Int").AddComponent<Text> ();
		Engine.Frame (0.1f);
		Assert.Equal ("Banner mostrado", temporal.Ban.text);
	}
}
