// Stand-in for Unity's WWW: fetches its http(s) or file URL when made, with error and texture.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		private static readonly HttpClient client = new HttpClient();

		public string error;
		public Texture2D texture;

		public WWW(string url)
		{
			try
			{
				byte[] data;
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					data = System.IO.File.ReadAllBytes(url.Substring("file://".Length));
				}
				else
				{
					data = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
				}
				texture = new Texture2D(data);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose()
		{
		}
	}
}
