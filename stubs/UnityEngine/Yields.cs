// Stand-in for UnityEngine's yield instructions, AsyncOperation/ResourceRequest and WWW (Unity engine): the
// coroutine runner in EngineLoop reads them; WWW makes a real HTTP GET (HttpClient) or reads a file:// URL.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
		readonly System.Threading.Tasks.Task fetch;
		volatile bool done;
		byte[] data = new byte[0];
		string err;

		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
				try {
					data = File.ReadAllBytes(Uri.UnescapeDataString(url.Substring(7)));
				} catch (Exception e) {
					err = e.Message;
				}
				done = true;
				return;
			}
			fetch = client.GetAsync(url).ContinueWith(t => {
				try {
					HttpResponseMessage r = t.Result;
					data = r.Content.ReadAsByteArrayAsync().Result;
					if (!r.IsSuccessStatusCode)
						err = (int)r.StatusCode + " " + r.ReasonPhrase;
				} catch (Exception e) {
					err = (e.InnerException ?? e).Message;
				}
				done = true;
			});
		}

		public string url { get; }
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done ? data : new byte[0]; } }
		public string text { get { return done ? new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF') : ""; } }
		// The frame loop runs far faster than real time, so a coroutine yielding this waits (real time) for the
		// answer and goes on at its next frame.
		public override bool keepWaiting {
			get {
				fetch?.Wait();
				return !done;
			}
		}

		public AudioClip GetAudioClip(bool threeD) { return new AudioClip { name = Path.GetFileNameWithoutExtension(url) }; }

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
