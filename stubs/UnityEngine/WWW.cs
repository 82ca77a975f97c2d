// Stand-in for the engine's (Unity's) WWW and WWWForm: a real HTTP request, made when the object
// is created. The setting WWW_BASE_URL (an environment variable, or WWW.baseUrl) points every
// request at a server on this machine: only the path and query of the script's address are kept.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
	}

	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		public static string baseUrl = Environment.GetEnvironmentVariable("WWW_BASE_URL");

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			if (string.IsNullOrEmpty(baseUrl))
			{
				error = "WWW_BASE_URL is not set";
				return;
			}
			try
			{
				string target = baseUrl.TrimEnd('/') + new Uri(url).PathAndQuery;
				HttpResponseMessage response = form == null
					? client.GetAsync(target).GetAwaiter().GetResult()
					: client.PostAsync(target, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
				{
					error = $"{(int)response.StatusCode} {response.ReasonPhrase}";
				}
			}
			catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException || e is UriFormatException)
			{
				error = e.Message;
			}
		}

		public string text { get; } = "";

		/// <summary>Null when the request succeeded.</summary>
		public string error { get; }
	}
}
