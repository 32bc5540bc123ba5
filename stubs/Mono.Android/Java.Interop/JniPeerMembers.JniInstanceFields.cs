// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		/// <summary>Java instance fields are plain storage: a value set on an object is read back from it.</summary>
		public sealed class JniInstanceFields
		{
			readonly Dictionary<(IntPtr, string), object> _values = new Dictionary<(IntPtr, string), object>();

			T Get<T>(string encodedMember, IJavaPeerable self)
			{
				lock (_values)
					return _values.TryGetValue((self.PeerReference.Handle, encodedMember), out var value) ? (T)value : default;
			}

			void Set(string encodedMember, IJavaPeerable self, object value)
			{
				lock (_values)
					_values[(self.PeerReference.Handle, encodedMember)] = value;
			}

			public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => Get<bool>(encodedMember, self);
			public int GetInt32Value(string encodedMember, IJavaPeerable self) => Get<int>(encodedMember, self);
			public long GetInt64Value(string encodedMember, IJavaPeerable self) => Get<long>(encodedMember, self);
			public double GetDoubleValue(string encodedMember, IJavaPeerable self) => Get<double>(encodedMember, self);
			/// <summary>A new reference to the object the field holds (the peer's own, for a peer).</summary>
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
			{
				var value = Get<object>(encodedMember, self);
				return value is IJavaPeerable peer ? peer.PeerReference : new JniObjectReference(JniHandles.Add(value));
			}

			public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, double value) => Set(encodedMember, self, value);
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, JniHandles.Get(value.Handle));
		}
	}
}
