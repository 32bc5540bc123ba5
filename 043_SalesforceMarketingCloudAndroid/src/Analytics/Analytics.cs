/*
 * Wraps two Java analytics classes, a cart and its cart items, as managed peer objects, so every
 * member forwards to Java through JNI. Each class keeps one static JniPeerMembers, `_members`,
 * which resolves its Java type. Calls go through it using "name.signature" strings that must match
 * the Java methods exactly. Constructors create the Java instance and bind it to this managed
 * object, while `Copy` and `Create` wrap a returned Java object in a new peer. Strings and lists
 * become local JNI references that are deleted in `finally` blocks, and `GC.KeepAlive` holds
 * managed arguments until the call ends. Both classes implement `IParcelable` by forwarding to
 * Java and expose the Java `CREATOR` for reading parcels back.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Text;

namespace Salesforce.MarketingCloud.Android.Analytics
{
    /// <summary>
    /// Managed peer for the Java cart class. `DoNotGenerateAcw` means no Java wrapper class is
    /// emitted for it, so the registered Java class must already exist at runtime.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/analytics/PiCart", DoNotGenerateAcw = true)]
    public sealed class PiCart : Java.Lang.Object, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Cached JNI field ID of the static `CREATOR` field. It is zero until `Creator` is first
        /// read, and from then on the lookup is not repeated.
        /// </summary>
        static IntPtr id_Lcom_salesforce_marketingcloud_analytics_PiCart_CREATOR;
        [global::Android.Runtime.RegisterAttribute("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator
        {
            // Finds the field ID once, then reads the static field on every call. Each read yields
            // a fresh local reference, whose ownership passes to the returned wrapper.
            get
            {
                if (id_Lcom_salesforce_marketingcloud_analytics_PiCart_CREATOR == IntPtr.Zero)
                    id_Lcom_salesforce_marketingcloud_analytics_PiCart_CREATOR = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(JNIEnv.GetStaticObjectField(class_ref, id_Lcom_salesforce_marketingcloud_analytics_PiCart_CREATOR), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// JNI handle of the Java cart class, taken from `_members`. `Creator` uses it for the
        /// static field lookup and read.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the runtime this class's shared `_members`, so member calls on this peer resolve
        /// against the cart's Java type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the same Java class handle as `class_ref`, keeping the peer tied to the cart's
        /// Java type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type registered with `_members`, which is `PiCart` itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java cart that already exists, as `GetObject` does for results of `Copy` and
        /// `Create`. `transfer` says whether this peer takes over the given reference.
        /// </summary>
        internal PiCart(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java cart from a managed list of items. The base call leaves the peer
        /// unbound, and if a handle is already set when the body runs, the Java object exists and
        /// creation is skipped.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/util/List;)V", "")]
        public unsafe PiCart(IList<PiCartItem> p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/util/List;)V";
            if (Handle != IntPtr.Zero)
                return;
            // The managed list becomes a local Java list reference that lives only for this
            // constructor. The `finally` block deletes it even if creation throws.
            IntPtr nativeItems = JavaList<PiCartItem>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeItems);
                // The order matters. `StartCreateInstance` makes the Java object, `SetHandle`
                // binds it to this peer and takes over the local reference, and only then can
                // `FinishCreateInstance` run the Java constructor against a bound peer.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // The Java list has been handed to the Java constructor by now, so the temporary
                // local reference is no longer needed here.
                JNIEnv.DeleteLocalRef(nativeItems);
                // Keeps the managed list reachable until the JNI work ends, so it cannot be
                // collected while its converted form is in use.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Deprecated accessor bound to the Java method `-deprecated_cartItems`. It has the same
        /// signature as `CartItems`.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("-deprecated_cartItems", "()Ljava/util/List;", "")]
        public unsafe IList<PiCartItem> _deprecated_cartItems()
        {
            // The nonvirtual call runs exactly the Java cart class's method, and it takes no
            // arguments, hence `null`.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("-deprecated_cartItems.()Ljava/util/List;", this, null);
            return JavaList<PiCartItem>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Reads the cart's item list from Java. The returned local reference is wrapped as an
        /// `IList`, and the wrapper takes ownership of it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("cartItems", "()Ljava/util/List;", "")]
        public unsafe IList<PiCartItem> CartItems()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("cartItems.()Ljava/util/List;", this, null);
            return JavaList<PiCartItem>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Positional accessor bound to Java `component1`. It has the same list signature as
        /// `CartItems`, and the cart's only constructor value is its item list.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("component1", "()Ljava/util/List;", "")]
        public unsafe IList<PiCartItem> Component1()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/util/List;", this, null);
            return JavaList<PiCartItem>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Asks the Java cart for a copy holding `cartItems` and wraps the returned Java object in
        /// a peer. The list conversion and cleanup follow the list constructor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("copy", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/analytics/PiCart;", "")]
        public unsafe PiCart Copy(IList<PiCartItem> cartItems)
        {
            IntPtr nativeItems = JavaList<PiCartItem>.ToLocalJniHandle(cartItems);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeItems);
                // The signature string includes the return type, so the lookup matches only the
                // `copy` overload that returns a cart.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/util/List;)Lcom/salesforce/marketingcloud/analytics/PiCart;", this, args);
                return global::Java.Lang.Object.GetObject<PiCart>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItems);
                GC.KeepAlive(cartItems);
            }
        }

        /// <summary>
        /// Deprecated static factory that goes through `StaticMethods`, so no existing cart
        /// instance is involved. It builds a cart from `p0` just like the list constructor.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("create", "(Ljava/util/List;)Lcom/salesforce/marketingcloud/analytics/PiCart;", "")]
        public static unsafe PiCart Create(IList<PiCartItem> p0)
        {
            IntPtr nativeItems = JavaList<PiCartItem>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeItems);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("create.(Ljava/util/List;)Lcom/salesforce/marketingcloud/analytics/PiCart;", args);
                return global::Java.Lang.Object.GetObject<PiCart>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItems);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Forwards to the Java `describeContents`. The abstract invocation dispatches virtually on
        /// the Java object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("describeContents", "()I", "")]
        public unsafe int DescribeContents()
        {
            return _members.InstanceMethods.InvokeAbstractInt32Method("describeContents.()I", this, null);
        }

        /// <summary>
        /// Writes the cart into `parcel` through the Java implementation. A null parcel is passed
        /// to Java as a null reference, and `flags` crosses as its int value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel(Parcel parcel, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(parcel == null ? IntPtr.Zero : parcel.Handle);
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeAbstractVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                // Holds `parcel` alive until the Java call returns, because only its raw handle
                // was passed.
                GC.KeepAlive(parcel);
            }
        }

        /// <summary>
        /// Binds this class to the Java cart type. Every JNI call and handle in `PiCart` goes
        /// through this field.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/analytics/PiCart", typeof(PiCart));
    }

    /// <summary>
    /// Managed peer for the Java cart item: a product name, an int quantity, a double price and a
    /// unique id string. The peer plumbing matches `PiCart` but uses its own `_members`.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/salesforce/marketingcloud/analytics/PiCartItem", DoNotGenerateAcw = true)]
    public sealed class PiCartItem : Java.Lang.Object, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Cached JNI field ID of this class's `CREATOR`, filled on first use just as in `PiCart`.
        /// </summary>
        static IntPtr id_Lcom_salesforce_marketingcloud_analytics_PiCartItem_CREATOR;
        [global::Android.Runtime.RegisterAttribute("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator
        {
            get
            {
                if (id_Lcom_salesforce_marketingcloud_analytics_PiCartItem_CREATOR == IntPtr.Zero)
                    id_Lcom_salesforce_marketingcloud_analytics_PiCartItem_CREATOR = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(JNIEnv.GetStaticObjectField(class_ref, id_Lcom_salesforce_marketingcloud_analytics_PiCartItem_CREATOR), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java cart item, for example one returned by `Copy` or `Create`.
        /// </summary>
        internal PiCartItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java item from a name, quantity and price. The signature (String, int, double)
        /// has no unique id, so Java decides that value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;ID)V", "")]
        public unsafe PiCartItem(string p0, int p1, double p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;ID)V";
            if (Handle != IntPtr.Zero)
                return;
            // The name becomes a local Java string, which is deleted in `finally` after the
            // constructor call.
            IntPtr nativeItem = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeItem);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                // Same sequence as the cart constructor: start, bind the handle, then finish. The
                // argument array has three slots, matching the three-parameter signature.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItem);
            }
        }

        /// <summary>
        /// Creates a Java item that also carries a unique id, `p3`. Both strings become local
        /// references, and the `finally` block deletes both.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Ljava/lang/String;IDLjava/lang/String;)V", "")]
        public unsafe PiCartItem(string p0, int p1, double p2, string p3) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;IDLjava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;
            IntPtr nativeItem = JNIEnv.NewString(p0);
            IntPtr nativeUniqueId = JNIEnv.NewString(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeItem);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                // The argument positions must follow the signature order: name, quantity, price,
                // unique id.
                args[3] = new JniArgumentValue(nativeUniqueId);
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItem);
                JNIEnv.DeleteLocalRef(nativeUniqueId);
            }
        }

        /// <summary>
        /// Deprecated Java accessor for the item name. The result string is converted and its local
        /// reference released.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("-deprecated_item", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_item()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("-deprecated_item.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Deprecated accessor that returns the price as a Java double.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("-deprecated_price", "()D", "")]
        public unsafe double _deprecated_price()
        {
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("-deprecated_price.()D", this, null);
        }

        /// <summary>
        /// Deprecated accessor that returns the quantity as a Java int.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("-deprecated_quantity", "()I", "")]
        public unsafe int _deprecated_quantity()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("-deprecated_quantity.()I", this, null);
        }

        /// <summary>
        /// Deprecated accessor for the unique id, converted from a Java string the same way as the
        /// name.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("-deprecated_uniqueId", "()Ljava/lang/String;", "")]
        public unsafe string _deprecated_uniqueId()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("-deprecated_uniqueId.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Positional accessor `component1`. Its String return type matches the name, the first
        /// constructor value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// `component2` returns an int, matching the quantity in second constructor position.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("component2", "()I", "")]
        public unsafe int Component2()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("component2.()I", this, null);
        }

        [global::Android.Runtime.RegisterAttribute("component3", "()D", "")]
        public unsafe double Component3()
        {
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("component3.()D", this, null);
        }

        /// <summary>
        /// `component4` returns a String, matching the unique id in fourth position.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("component4", "()Ljava/lang/String;", "")]
        public unsafe string Component4()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component4.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Asks the Java item for a copy with all four values given explicitly and wraps the result
        /// in a new peer. For example, `Copy("shirt", 2, 9.5, "a1")` passes those four values in
        /// this order.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("copy", "(Ljava/lang/String;IDLjava/lang/String;)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", "")]
        public unsafe PiCartItem Copy(string item, int quantity, double price, string uniqueId)
        {
            IntPtr nativeItem = JNIEnv.NewString(item);
            IntPtr nativeUniqueId = JNIEnv.NewString(uniqueId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeItem);
                args[1] = new JniArgumentValue(quantity);
                args[2] = new JniArgumentValue(price);
                args[3] = new JniArgumentValue(nativeUniqueId);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;IDLjava/lang/String;)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", this, args);
                return global::Java.Lang.Object.GetObject<PiCartItem>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItem);
                JNIEnv.DeleteLocalRef(nativeUniqueId);
            }
        }

        /// <summary>
        /// Deprecated static factory without a unique id. It mirrors the three-argument constructor
        /// but returns the Java-created object wrapped as a peer.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("create", "(Ljava/lang/String;ID)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", "")]
        public static unsafe PiCartItem Create(string p0, int p1, double p2)
        {
            IntPtr nativeItem = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeItem);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("create.(Ljava/lang/String;ID)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", args);
                return global::Java.Lang.Object.GetObject<PiCartItem>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItem);
            }
        }

        /// <summary>
        /// Deprecated static factory with a unique id. Both string arguments are released after the
        /// call, whether or not it succeeds.
        /// </summary>
        [Obsolete("deprecated")]
        [global::Android.Runtime.RegisterAttribute("create", "(Ljava/lang/String;IDLjava/lang/String;)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", "")]
        public static unsafe PiCartItem Create(string p0, int p1, double p2, string p3)
        {
            IntPtr nativeItem = JNIEnv.NewString(p0);
            IntPtr nativeUniqueId = JNIEnv.NewString(p3);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeItem);
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2);
                args[3] = new JniArgumentValue(nativeUniqueId);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("create.(Ljava/lang/String;IDLjava/lang/String;)Lcom/salesforce/marketingcloud/analytics/PiCartItem;", args);
                return global::Java.Lang.Object.GetObject<PiCartItem>(result.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeItem);
                JNIEnv.DeleteLocalRef(nativeUniqueId);
            }
        }

        /// <summary>
        /// Forwards `describeContents` to the Java item, dispatched virtually.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("describeContents", "()I", "")]
        public unsafe int DescribeContents()
        {
            return _members.InstanceMethods.InvokeAbstractInt32Method("describeContents.()I", this, null);
        }

        /// <summary>
        /// Reads the item name. `GetString` builds a managed string and releases the local
        /// reference.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("item", "()Ljava/lang/String;", "")]
        public unsafe string Item()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("item.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Reads the price straight from Java as a double, with no conversion needed.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("price", "()D", "")]
        public unsafe double Price()
        {
            return _members.InstanceMethods.InvokeNonvirtualDoubleMethod("price.()D", this, null);
        }

        /// <summary>
        /// Reads the quantity straight from Java as an int.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("quantity", "()I", "")]
        public unsafe int Quantity()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("quantity.()I", this, null);
        }

        /// <summary>
        /// Reads the unique id as a managed string, the same way as `Item`.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("uniqueId", "()Ljava/lang/String;", "")]
        public unsafe string UniqueId()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("uniqueId.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Writes the item into `parcel` via Java. A null parcel is sent as a null reference, and
        /// `parcel` is kept alive until the call finishes.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel(Parcel parcel, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(parcel == null ? IntPtr.Zero : parcel.Handle);
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeAbstractVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                GC.KeepAlive(parcel);
            }
        }

        /// <summary>
        /// Binds `PiCartItem` to the Java cart item type. Every item call and handle above depends
        /// on this field.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/analytics/PiCartItem", typeof(PiCartItem));
    }
}
