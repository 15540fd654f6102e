// Stand-in for Unity's UnityWebRequest: hands the request to System.Net.Http. The host lets a
// coroutine go on once its request has answered (see Host).
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class AsyncOperation {
		internal Task task;
	}
}

namespace UnityEngine.Networking {

	public class UnityWebRequestAsyncOperation : AsyncOperation { }

	public class DownloadHandler {
		public string text { get; internal set; } = "";
	}

	public class UnityWebRequest : IDisposable {
		/// <summary>
		/// Gives up after ten seconds; Unity's default timeout of zero never does.
		/// </summary>
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string url;
		public DownloadHandler downloadHandler = new DownloadHandler();
		public string error { get; private set; }

		public static UnityWebRequest Get(string uri) => new UnityWebRequest { url = uri };

		// The response is released once read; the shared client holds the connections.
		public void Dispose() { }

		public UnityWebRequestAsyncOperation SendWebRequest() => new UnityWebRequestAsyncOperation { task = Send() };

		async Task Send() {
			try {
				using HttpResponseMessage response = await client.GetAsync(url);
				downloadHandler.text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) {
					error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e) {
				error = e.Message;
			}
		}
	}
}
