// Stand-in for the image library's thumbnail maker (namespace TTexture) that MCompressImage calls:
// decodes the PNG/JPEG with SkiaSharp, scales it to fit width x height, writes PNG or JPEG (quality).
using System;
using System.IO;
using SkiaSharp;

namespace TTexture
{
	public class MCompressTesture
	{
		/// <summary>Writes a thumbnail of the source image, at most width x height, with the given quality.</summary>
		public bool GetPicThumbnail(string sourceFile, string destFile, int height, int width, int quality)
		{
			using (SKBitmap src = SKBitmap.Decode(sourceFile))
			{
				if (src == null) return false;
				float scale = Math.Min(1f, Math.Min((float)width / src.Width, (float)height / src.Height));
				SKImageInfo info = new SKImageInfo(Math.Max(1, (int)(src.Width * scale)), Math.Max(1, (int)(src.Height * scale)));
				using (SKBitmap dst = src.Resize(info, new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear)))
				using (SKData data = dst.Encode(destFile.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality))
				using (FileStream file = File.Create(destFile))
					data.SaveTo(file);
			}
			return true;
		}
	}
}
