/*
 * Holds an RGBA color as four float proto fields that Validate requires to lie in 0..1.
 * RandomColor draws hue, saturation and brightness, and HsvToRgb turns them into an opaque RGB
 * color, clamped so it passes Validate.
 */
using System;

namespace Brivabex.Protocol
{
	[ProtoSharp.ProtoMessage]
	public class ColorDesc : DataConfig.IConfg
	{
		[ProtoSharp.ProtoField(1)]
		public float R;

		[ProtoSharp.ProtoField(2)]
		public float G;

		[ProtoSharp.ProtoField(3)]
		public float B;

		[ProtoSharp.ProtoField(4)]
		public float A;
		public void Validate()
		{
			Brivabex.Protocol.Utils.ValidationExtensions.ValidateInRange(R, 0f, 1f, "R");
			Brivabex.Protocol.Utils.ValidationExtensions.ValidateInRange(G, 0f, 1f, "G");
			Brivabex.Protocol.Utils.ValidationExtensions.ValidateInRange(B, 0f, 1f, "B");
			Brivabex.Protocol.Utils.ValidationExtensions.ValidateInRange(A, 0f, 1f, "A");
		}

		/// <summary>
		/// Saturation and brightness are drawn uniformly from [min, 1), so each minimum must lie in
		/// [0, 1); minSaturation 0.5 with a draw of 0.4 gives 0.4 * 0.5 + 0.5 = 0.7.
		/// </summary>
		public static ColorDesc RandomColor(System.Random random, float minSaturation, float minBrightness)
		{
			if (minSaturation >= 1f || minSaturation < 0f)
				throw new System.ArgumentOutOfRangeException(nameof(minSaturation));

			if (minBrightness >= 1f || minBrightness < 0f)
				throw new System.ArgumentOutOfRangeException(nameof(minBrightness));

			float hue = (float)random.NextDouble();
			float saturation = (float)random.NextDouble() * (1 - minSaturation) + minSaturation;
			float brightness = (float)random.NextDouble() * (1 - minBrightness) + minBrightness;
			return HsvToRgb(hue, saturation, brightness);
		}

		private static ColorDesc HsvToRgb(float hue, float saturation, float brightness)
		{
			var colorDesc = new ColorDesc();
			colorDesc.A = 1f;

			// Zero saturation is a grey, so all channels take the brightness.
			if (saturation == 0)
			{
				colorDesc.R = brightness;
				colorDesc.G = brightness;
				colorDesc.B = brightness;
			}
			else
			{
				if (brightness == 0)
				{
					colorDesc.R = 0;
					colorDesc.G = 0;
					colorDesc.B = 0;
				}
				else
				{
					colorDesc.R = 0;
					colorDesc.G = 0;
					colorDesc.B = 0;

					float v = saturation;
					float y = brightness;
					// Hue is scaled to six sectors: g is the sector index, A the fraction within
					// it, and mNumber, D and E the low, falling and rising channel values.
					float e = hue * 6;
					int g = (int)(Math.Floor(e));
					float A = e - g;
					float mNumber = y * (1 - v);
					float D = y * (float)(1.0 - (double)v * A);
					float E = y * (float)(1.0 - v * (1.0 - A));

					// Cases 1 to 6 are the sectors for hue in [0, 1); cases 0 and 7 repeat sectors
					// 6 and 1 for hue in [-1/6, 0) and [1, 7/6). Hue 0.5 at full saturation and
					// brightness gives e 3, g 3, A 0, mNumber 0, D 1, E 0, so case 4 yields R 0, G
					// 1, B 1.
					switch (g + 1)
					{
						case 0:
							colorDesc.R = y;
							colorDesc.G = mNumber;
							colorDesc.B = D;
							break;

						case 1:
							colorDesc.R = y;
							colorDesc.G = E;
							colorDesc.B = mNumber;
							break;

						case 2:
							colorDesc.R = D;
							colorDesc.G = y;
							colorDesc.B = mNumber;
							break;

						case 3:
							colorDesc.R = mNumber;
							colorDesc.G = y;
							colorDesc.B = E;
							break;

						case 4:
							colorDesc.R = mNumber;
							colorDesc.G = D;
							colorDesc.B = y;
							break;

						case 5:
							colorDesc.R = E;
							colorDesc.G = mNumber;
							colorDesc.B = y;
							break;

						case 6:
							colorDesc.R = y;
							colorDesc.G = mNumber;
							colorDesc.B = D;
							break;

						case 7:
							colorDesc.R = y;
							colorDesc.G = E;
							colorDesc.B = mNumber;
							break;
					}
					// Clamping absorbs float rounding so every channel stays within the range
					// Validate enforces.
					colorDesc.R = Math.Min(Math.Max(colorDesc.R, 0f), 1f);
					colorDesc.G = Math.Min(Math.Max(colorDesc.G, 0f), 1f);
					colorDesc.B = Math.Min(Math.Max(colorDesc.B, 0f), 1f);
				}
			}
			return colorDesc;
		}
	}
}
