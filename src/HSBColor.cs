using UnityEngine;

/// <summary>
/// A colour as hue, saturation, brightness and alpha, each from 0 to 1, converted to and from
/// Color by the usual HSV formulas.
/// </summary>
public struct HSBColor {

	public float h;
	public float s;
	public float b;
	public float a;

	public HSBColor (float h, float s, float b) {
		this.h = h;
		this.s = s;
		this.b = b;
		this.a = 1;
	}

	public HSBColor (Color color) {
		float max = Mathf.Max (color.r, Mathf.Max (color.g, color.b));
		float min = Mathf.Min (color.r, Mathf.Min (color.g, color.b));
		float delta = max - min;
		h = 0;
		if (delta > 0) {
			if (max == color.r) {
				h = (color.g - color.b) / delta;
			} else if (max == color.g) {
				h = 2 + (color.b - color.r) / delta;
			} else {
				h = 4 + (color.r - color.g) / delta;
			}
			h /= 6;
			if (h < 0)
				h += 1;
		}
		s = max > 0 ? delta / max : 0;
		b = max;
		a = color.a;
	}

	public Color ToColor () {
		// The hue is split into six sectors; a hue of 1 is the red of 0 again.
		float sector = h * 6;
		int i = (int)sector;
		float f = sector - i;
		float p = b * (1 - s);
		float q = b * (1 - s * f);
		float t = b * (1 - s * (1 - f));
		switch (i % 6) {
		case 0:
			return new Color (b, t, p, a);
		case 1:
			return new Color (q, b, p, a);
		case 2:
			return new Color (p, b, t, a);
		case 3:
			return new Color (p, q, b, a);
		case 4:
			return new Color (t, p, b, a);
		default:
			return new Color (b, p, q, a);
		}
	}
}
