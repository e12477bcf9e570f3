// Unity engine stand-in.
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// A real HTTP GET in the background; a new client per request, so the proxy setting applies.
	/// </summary>
	public class WWW
	{
		private Task<string> request;

		public WWW(string url)
		{
			request = new HttpClient().GetStringAsync(url);
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string error
		{
			get { return request.IsFaulted ? request.Exception.InnerException.Message : null; }
		}

		public string text
		{
			get { return request.IsCompletedSuccessfully ? request.Result : ""; }
		}
	}
}
