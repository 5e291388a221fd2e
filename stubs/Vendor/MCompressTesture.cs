// Stand-in for the image library's thumbnail maker (namespace TTexture) that MCompressImage calls.
namespace TTexture
{
	public class MCompressTesture
	{
		/// <summary>Writes a thumbnail of the source image, at most width x height, with the given quality.</summary>
		public bool GetPicThumbnail(string sourceFile, string destFile, int height, int width, int quality)
		{
			return false; // TODO issue 12: really scale the image
		}
	}
}
