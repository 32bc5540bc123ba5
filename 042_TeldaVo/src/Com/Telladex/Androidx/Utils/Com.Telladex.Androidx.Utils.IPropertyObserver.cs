using Android.OS;
using Android.Runtime;
using System;

namespace Com.Telladex.Androidx.Utils;
    /// <summary>
    /// A utility interface, which allows developers to observe changes to a particular property of the observed object.
    /// @suppress
    /// </summary>
// Metadata.xml XPath interface reference: path="/api/package[@name='com.telladex.androidx.utils']/interface[@name='PropertyObserver']"
   [Register ("com/telladex/androidx/utils/PropertyObserver", "", "Com.Telladex.Androidx.Utils.IPropertyObserverInvoker")]
   public interface IPropertyObserver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.telladex.androidx.utils']/interface[@name='PropertyObserver']/method[@name='propertyChanged' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("propertyChanged", "(Ljava/lang/String;)V", "GetPropertyChanged_Ljava_lang_String_Handler:Com.Telladex.Androidx.Utils.IPropertyObserverInvoker, TeldaVo.Android")]
	void PropertyChanged (string? p0);
}
