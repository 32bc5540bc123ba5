// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>The JNI calls the bindings make. Handles live in the stand-in's handle table; calls into Java are noted and return
	/// nothing but, for an object return, a new object of the declared class.</summary>
	public static unsafe class JNIEnv
	{
		public static IntPtr NewString(string text) => JniHandles.Add(text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var text = JniHandles.Get(value)?.ToString();
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal(value);
			return text;
		}

		public static void DeleteLocalRef(IntPtr handle) => JniHandles.DeleteLocal(handle);
		public static IntPtr NewGlobalRef(IntPtr handle) => JniHandles.Add(JniHandles.Get(handle));
		public static void DeleteGlobalRef(IntPtr handle) => JniHandles.Remove(handle);
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		/// <summary>The class of a peer, as a handle naming its Java class.</summary>
		public static IntPtr GetObjectClass(IntPtr handle) => JniHandles.Add(ClassName(JniHandles.Get(handle)));

		public static string GetClassNameFromInstance(IntPtr handle) => ClassName(JniHandles.Get(handle))?.Replace('/', '.');

		/// <summary>True when the object's managed peer is bound to the class or implements a type bound to it.</summary>
		public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
		{
			var peer = JniHandles.Get(handle);
			var name = JniHandles.Get(klass) as string;
			if (peer == null || name == null)
				return false;
			if (peer is JniHandles.JavaObject made)
				return made.ClassName == name;
			var types = new[] { peer.GetType() }.Concat(peer.GetType().GetInterfaces());
			for (var t = peer.GetType().BaseType; t != null; t = t.BaseType)
				types = types.Append(t);
			return types.Any(t => t.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().Any(r => r.Name == name));
		}

		static string ClassName(object value) => value switch
		{
			null => null,
			string _ => "java/lang/String",
			JniHandles.JavaObject made => made.ClassName,
			IJavaPeerable peer => peer.JniPeerMembers.JniPeerTypeName,
			_ => "java/lang/Object",
		};

		public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => JniHandles.Add(JniHandles.Get(klass) + "." + name + "." + signature);
		public static IntPtr GetStaticFieldID(IntPtr klass, string name, string signature) => JniHandles.Add(JniHandles.Get(klass) + "." + name + "." + signature);

		static T Call<T>(IntPtr member)
		{
			var id = JniHandles.Get(member) as string ?? "";
			var dot = id.IndexOf('.');
			JavaCalls.Note(dot < 0 ? id : id.Substring(0, dot), dot < 0 ? "" : id.Substring(dot + 1));
			return typeof(T) == typeof(IntPtr) ? (T)(object)JniHandles.NewObject(id) : default;
		}

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<bool>(jmethod);
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<bool>(jmethod);
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<IntPtr>(jmethod);
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<IntPtr>(jmethod);
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<bool>(jmethod);
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<bool>(jmethod);
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => Call<int>(jmethod);
		public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Call<IntPtr>(jfieldID);

		/// <summary>Creates the Java object of an implementor class: a fresh handle the peer's constructor takes over.</summary>
		public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters) => JniHandles.Add(jniClassName);

		public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters) =>
			JavaCalls.Note(ClassName(JniHandles.Get(instance)), "<init>" + signature);

		/// <summary>Java arrays are held as managed copies.</summary>
		public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JniHandles.Add(array.Clone());

		public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType)
		{
			var source = JniHandles.Get(array) as Array;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal(array);
			if (source == null)
				return null;
			var copy = Array.CreateInstance(elementType, source.Length);
			Array.Copy(source, copy, source.Length);
			return copy;
		}

		public static void CopyArray<T>(IntPtr src, T[] dest)
		{
			if (JniHandles.Get(src) is Array source)
				Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
		}

		public static void CopyArray<T>(T[] src, IntPtr dest)
		{
			if (JniHandles.Get(dest) is Array target)
				Array.Copy(src, target, Math.Min(src.Length, target.Length));
		}
	}
}
