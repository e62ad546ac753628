using UnityEngine;

/// <summary>
/// This class is used to keep consistent he matching between energy level and GUI battery level.
/// Each battery cell refers to 180 energy levels, all five cells being lit above 900 (180x5)
/// </summary>
public class GUIEnergyManager : MonoBehaviour {

	/// <summary>
	/// There will be 1000 energy level, one for each use of the light.
	/// </summary>
	public float energy;

	/// <summary>
	/// The cell ones.
	/// </summary>
	public GUITexture bb1;
	
	/// <summary>
	/// The cell twos.
	/// </summary>
	public GUITexture bb2;
	
	/// <summary>
	/// The cell threes.
	/// </summary>
	public GUITexture bb3;
	
	/// <summary>
	/// The cell four.
	/// </summary>
	public GUITexture bb4;
	
	/// <summary>
	/// The cell five.
	/// </summary>
	public GUITexture bb5;

	/// <summary>
	/// The battery percent.
	/// </summary>
	public GUIText BatteryPercent;
	
	void Update () {
		//Color is defined by the energy level.
		Color color = GetEnergyColor (energy);
		transform.GetComponent<GUITexture> ().color = color;
		BatteryPercent.color = color;
		// A tenth of energy, so 1000 shows 100%.
		BatteryPercent.text = ((int)(energy / 10)) + "%";

		// Integer thresholds are 180, 360, 540, 720 and 900; the test is strict, so exactly 180
		// leaves the first cell off.
		if (energy / (900 / 5) > 1) {
			setOn (bb1);
				}else{
			setOff(bb1);
		};
		
		if (energy / (900 / 5 * 2) > 1)
			setOn (bb2);
		else
			setOff (bb2);
		
		if (energy / (900 / 5 * 3) > 1)
			setOn (bb3);
		else
			setOff (bb3);
		
		if (energy / (900 / 5 * 4) > 1)
			setOn (bb4);
		else
			setOff(bb4);

		if (energy / (900 / 5 * 5) > 1)
			setOn (bb5);
		else
			setOff(bb5);
	}

	/// <summary>
	/// Calculates the color of lights for a given energy level.
	/// </summary>
	/// <returns>The color.</returns>
	/// <param name="colorEnergy">The energy level.</param>
		public static Color GetEnergyColor(float colorEnergy){
		return GetEnergyHSB (colorEnergy).ToColor ();
		}

	/// <summary>
	/// Gets the energy Hue, Saturation and Brightness values.
	/// The color goes from Red (255,0,0) to blue (0,0,255)
	/// </summary>
	/// <returns>The energy HSB.</returns>
	/// <param name="colorEnergy">Color energy.</param>
	public static HSBColor GetEnergyHSB(float colorEnergy){
			HSBColor hsbResult;
			// Below 100 the colour is red fading to black; 100 to 900 sweeps hue from 0 to 0.7333
			// (500 gives 0.3667); 900 to 1000 loses saturation; 1000 and above is white.
			if (colorEnergy < 100) {
						float brightness = colorEnergy / 100;
						hsbResult = new HSBColor (0, 1, brightness);
				} else if (colorEnergy >= 100 && colorEnergy < 900) {
						float hue = (colorEnergy - 100) / 800 * (0.733333333f);
						hsbResult = new HSBColor (hue, 1, 1);
				} else if (colorEnergy >= 900 && colorEnergy < 1000) {
						float saturation = 1 - ((colorEnergy - 900) / 100);
						hsbResult = new HSBColor (0.733333333f, saturation , 1);
				} else {
						hsbResult = new HSBColor (0.733333333f, 0, 1);
				}
				return hsbResult;
		}

		/// <summary>
		/// If the Z proportion of the cells is below 1, it is increased fading the light flashes on
		/// </summary>
		/// <param name="bb">Bb.</param>
		private void setOn(GUITexture bb){
				// Only z changes; the check avoids rewriting the position every frame.
				if (bb.transform.position.z < 1)
						bb.transform.position = new Vector3 (bb.transform.position.x, bb.transform.position.y, 1);
				
		}

		/// <summary>
		/// If the Z proportion of the cells is above -1, it is decreased to make the cell disappear
		/// </summary>
		/// <param name="bb">Bb.</param>
		private void setOff(GUITexture bb){
				if (bb.transform.position.z > -1)
						bb.transform.position = new Vector3 (bb.transform.position.x, bb.transform.position.y, -1);
		}
}
