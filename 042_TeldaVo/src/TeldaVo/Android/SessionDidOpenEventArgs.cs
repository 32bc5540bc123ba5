/*
 * Carries the flags of a session-did-open callback, as SessionWillOpenEventArgs does for
 * session-will-open.
 */
namespace TeldaVo.Android
{
	public class SessionDidOpenEventArgs : global::System.EventArgs
	{
		private bool first;
		private bool upgrade;
		private bool resume;

		public SessionDidOpenEventArgs(bool first, bool upgrade, bool resume)
		{
			this.first = first;
			this.upgrade = upgrade;
			this.resume = resume;
		}

		public bool First { get => first; }

		public bool Upgrade { get => upgrade; }

		public bool Resume { get => resume; }
	}
}
