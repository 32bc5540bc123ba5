/*
 * Wraps a Java object that implements the Logger interface so it can be used through the managed
 * Logger base type. It keeps its own _members table, keyed by the Java interface name and this
 * type, and reports it through JniPeerMembers and ThresholdType. A raw handle with an ownership
 * flag is passed unchanged to the base class.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/Logger", DoNotGenerateAcw=true)]
	internal class LoggerInvoker : global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.Logger {


		/// <summary>
		/// Bound to the interface name, so member lookups target the Java Logger type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/Logger", typeof (LoggerInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Automatically suppressed CA1822")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	 	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Automatically suppressed CA1822")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The handle and ownership flag go straight to the base constructor; this class adds no
		/// state of its own.
		/// </summary>
		public LoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}


	}
}
