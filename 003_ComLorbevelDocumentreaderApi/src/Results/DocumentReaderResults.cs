/*
 * Exposes lookups on a Java document-reader results object to C#. Each public method packs its int
 * arguments into a stack buffer and calls the Java method named by a name-plus-JNI-signature id
 * through _members. It then wraps the returned reference or int. The paired static members run the
 * other way. A Get...Handler connector, named in the method's Register attribute, lazily builds a
 * delegate over an n_ method and caches it in a cb_ field. That n_ method recovers the managed
 * instance from the Java receiver and calls the public virtual method, so overrides in managed
 * subclasses answer Java callers.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Lorbevel.Documentreader.Api.Results {

	/// <summary>
	///  <para>The class contains DocumentReader processing results, provides additional results access methods.</para>
	/// </summary>
	/// <java-name>
	/// com/lorbevel/documentreader/api/results/DocumentReaderResults
	/// </java-name>
	public partial class DocumentReaderResults : global::Java.Lang.Object, global::Java.Lang.ICloneable {
		/// <summary>
		///  <para>Method provides extended results access. Designed for MRZ, barcode and RFID graphic fields access.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides extended results access. Designed for MRZ, barcode and RFID graphic fields access.</para>
		/// </getsummary>
		/// <returns>
		///  <para>DocumentReaderGraphicField If found any graphic field. Null otherwise.</para>
		/// </returns>
		/// <java-name>
		/// getGraphicFieldByType
		/// </java-name>
		/// <jni-signature>
		/// (IIII)Lcom/lorbevel/documentreader/api/results/DocumentReaderGraphicField;
		/// </jni-signature>
		[global::Android.Runtime.Register ("getGraphicFieldByType", "(IIII)Lcom/lorbevel/documentreader/api/results/DocumentReaderGraphicField;", "GetGetGraphicFieldByType_IIIIHandler")]
		public virtual unsafe global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderGraphicField? GetGraphicFieldByType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EGraphicFieldType", Fields = new [] { "GfPortrait", "GfFingerpr", "GfEye", "GfSignature", "GfBarCode", "GfProofOfCitizenship", "GfDocumentImage", "GfColorDynamic", "GfGhostPortrait", "GfStamp", "GfPortraitOfChild", "GfOther", "GfFingerLeftThumb", "GfFingerLeftIndex", "GfFingerLeftMiddle", "GfFingerLeftRing", "GfFingerLeftLittle", "GfFingerRightThumb", "GfFingerRightIndex", "GfFingerRightMiddle", "GfFingerRightRing", "GfFingerRightLittle" })] int fieldType, int source, int pageIndex, [global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_Lights", Fields = new [] { "None", "RprmLightUv", "RprmLightWhiteFull", "RprmLightIr", "RPRMLightIRTOP", "RPRMLightIRSIDE", "RPRMLightIRFull", "RprmLightOvd" })] int light)
		{
			// The id joins the Java method name and its JNI signature with a dot and must match
			// the Register attribute exactly. The Java method is resolved from this text, so a
			// mismatch surfaces only when the call runs, not at compile time.
			const string __id = "getGraphicFieldByType.(IIII)Lcom/lorbevel/documentreader/api/results/DocumentReaderGraphicField;";
			// Four slots, because the (IIII) signature takes four jint parameters. Using
			// stackalloc keeps the buffer off the heap, which is why the method is marked unsafe.
			var __args = stackalloc JniArgumentValue [4];
			// Slots follow the Java parameter order. Swapping two ints would still compile and run
			// but would query the wrong field type, source, page or light.
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (light);
			// The call is dispatched virtually, so a Java subclass override of
			// getGraphicFieldByType runs; the result is a raw local JNI reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands that local reference to the wrapper, which releases it, so
			// repeated lookups do not pile up local references. A null handle yields null, which
			// is the not-found case.
			return global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderGraphicField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Connector named in the Register attribute of the one-int image overload. The runtime
		/// asks it for a delegate when a managed subclass overrides that method and registers the
		/// delegate as the Java-side implementation.
		/// </summary>
		static Delegate GetGetGraphicFieldImageByType_IHandler ()
		{
			// The delegate is built once and cached in a static field. Its type _JniMarshal_PPI_L
			// has the shape of n_GetGraphicFieldImageByType_I: two pointers, one int, a reference
			// return. There is no lock, so two threads racing here each build an equivalent
			// delegate.
			if (cb_getGraphicFieldImageByType_I == null)
				cb_getGraphicFieldImageByType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetGraphicFieldImageByType_I);
			return cb_getGraphicFieldImageByType_I;
		}

		/// <summary>
		/// Entry point that Java reaches through the registered delegate. jnienv and native__this
		/// are the raw JNI environment and receiver, and fieldType arrives as a plain jint.
		/// </summary>
		static IntPtr n_GetGraphicFieldImageByType_I (IntPtr jnienv, IntPtr native__this, int fieldType)
		{
			// DoNotTransfer is used because the receiver reference belongs to the JNI caller and
			// must not be released here. GetObject returns the managed peer for that Java object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the public virtual overload, so a managed override supplies the answer. The
			// returned Bitmap is then turned into a fresh local reference that Java receives as
			// the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetGraphicFieldImageByType (fieldType));
		}

		/// <summary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Graphic field image saved to Bitmap. Null if document has no graphic field.</para>
		/// </returns>
		/// <java-name>
		/// getGraphicFieldImageByType
		/// </java-name>
		/// <jni-signature>
		/// (I)Landroid/graphics/Bitmap;
		/// </jni-signature>
		[global::Android.Runtime.Register ("getGraphicFieldImageByType", "(I)Landroid/graphics/Bitmap;", "GetGetGraphicFieldImageByType_IHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetGraphicFieldImageByType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EGraphicFieldType", Fields = new [] { "GfPortrait", "GfFingerpr", "GfEye", "GfSignature", "GfBarCode", "GfProofOfCitizenship", "GfDocumentImage", "GfColorDynamic", "GfGhostPortrait", "GfStamp", "GfPortraitOfChild", "GfOther", "GfFingerLeftThumb", "GfFingerLeftIndex", "GfFingerLeftMiddle", "GfFingerLeftRing", "GfFingerLeftLittle", "GfFingerRightThumb", "GfFingerRightIndex", "GfFingerRightMiddle", "GfFingerRightRing", "GfFingerRightLittle" })] int fieldType)
		{
			// Same id scheme with a one-int signature. The image overloads differ only by argument
			// count, and each count is a separate Java method with its own id, handler and cache
			// field.
			const string __id = "getGraphicFieldImageByType.(I)Landroid/graphics/Bitmap;";
			// One slot for the single jint in (I); the buffer size must equal the number of
			// parameters in the signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fieldType);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The null-forgiving operator only silences the compiler's nullable warning. GetObject
			// still yields null for a null handle, which is how the documented no-graphic-field
			// case reaches the caller.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector for the two-int image overload. Its delegate type _JniMarshal_PPII_L adds a
		/// second int to match n_GetGraphicFieldImageByType_II.
		/// </summary>
		static Delegate GetGetGraphicFieldImageByType_IIHandler ()
		{
			if (cb_getGraphicFieldImageByType_II == null)
				cb_getGraphicFieldImageByType_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetGraphicFieldImageByType_II);
			return cb_getGraphicFieldImageByType_II;
		}

		static IntPtr n_GetGraphicFieldImageByType_II (IntPtr jnienv, IntPtr native__this, int fieldType, int source)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards both ints unchanged. The managed side fills in no defaults, so whatever
			// Java passed as source reaches the override as is.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetGraphicFieldImageByType (fieldType, source));
		}

		/// <summary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Graphic field image saved to Bitmap. Null if document has no graphic field.</para>
		/// </returns>
		/// <java-name>
		/// getGraphicFieldImageByType
		/// </java-name>
		/// <jni-signature>
		/// (II)Landroid/graphics/Bitmap;
		/// </jni-signature>
		[global::Android.Runtime.Register ("getGraphicFieldImageByType", "(II)Landroid/graphics/Bitmap;", "GetGetGraphicFieldImageByType_IIHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetGraphicFieldImageByType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EGraphicFieldType", Fields = new [] { "GfPortrait", "GfFingerpr", "GfEye", "GfSignature", "GfBarCode", "GfProofOfCitizenship", "GfDocumentImage", "GfColorDynamic", "GfGhostPortrait", "GfStamp", "GfPortraitOfChild", "GfOther", "GfFingerLeftThumb", "GfFingerLeftIndex", "GfFingerLeftMiddle", "GfFingerLeftRing", "GfFingerLeftLittle", "GfFingerRightThumb", "GfFingerRightIndex", "GfFingerRightMiddle", "GfFingerRightRing", "GfFingerRightLittle" })] int fieldType, int source)
		{
			// Example: GetGraphicFieldImageByType(fieldType, source) puts fieldType in __args[0]
			// and source in __args[1], then calls
			// getGraphicFieldImageByType.(II)Landroid/graphics/Bitmap; on the Java object.
			const string __id = "getGraphicFieldImageByType.(II)Landroid/graphics/Bitmap;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			// The two-int id selects the Java overload; which overload runs is fixed by this id,
			// not by C# overload resolution.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector for the three-int overload, pairing _JniMarshal_PPIII_L with
		/// n_GetGraphicFieldImageByType_III so that the delegate's three ints line up with
		/// fieldType, source and pageIndex.
		/// </summary>
		static Delegate GetGetGraphicFieldImageByType_IIIHandler ()
		{
			if (cb_getGraphicFieldImageByType_III == null)
				cb_getGraphicFieldImageByType_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_GetGraphicFieldImageByType_III);
			return cb_getGraphicFieldImageByType_III;
		}

		static IntPtr n_GetGraphicFieldImageByType_III (IntPtr jnienv, IntPtr native__this, int fieldType, int source, int pageIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes all three ints to the managed virtual in the same order Java supplied them.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetGraphicFieldImageByType (fieldType, source, pageIndex));
		}

		/// <summary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Graphic field image saved to Bitmap. Null if document has no graphic field.</para>
		/// </returns>
		/// <java-name>
		/// getGraphicFieldImageByType
		/// </java-name>
		/// <jni-signature>
		/// (III)Landroid/graphics/Bitmap;
		/// </jni-signature>
		[global::Android.Runtime.Register ("getGraphicFieldImageByType", "(III)Landroid/graphics/Bitmap;", "GetGetGraphicFieldImageByType_IIIHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetGraphicFieldImageByType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EGraphicFieldType", Fields = new [] { "GfPortrait", "GfFingerpr", "GfEye", "GfSignature", "GfBarCode", "GfProofOfCitizenship", "GfDocumentImage", "GfColorDynamic", "GfGhostPortrait", "GfStamp", "GfPortraitOfChild", "GfOther", "GfFingerLeftThumb", "GfFingerLeftIndex", "GfFingerLeftMiddle", "GfFingerLeftRing", "GfFingerLeftLittle", "GfFingerRightThumb", "GfFingerRightIndex", "GfFingerRightMiddle", "GfFingerRightRing", "GfFingerRightLittle" })] int fieldType, int source, int pageIndex)
		{
			// The three-int form adds pageIndex. The wrapper applies no range check to it, so a
			// negative or out-of-range page goes straight to Java.
			const string __id = "getGraphicFieldImageByType.(III)Landroid/graphics/Bitmap;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			// pageIndex takes the third slot to match its third position in the (III) signature.
			__args [2] = new JniArgumentValue (pageIndex);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector for the four-int overload, whose delegate shape _JniMarshal_PPIIII_L carries
		/// the added light argument.
		/// </summary>
		static Delegate GetGetGraphicFieldImageByType_IIIIHandler ()
		{
			if (cb_getGraphicFieldImageByType_IIII == null)
				cb_getGraphicFieldImageByType_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_L) n_GetGraphicFieldImageByType_IIII);
			return cb_getGraphicFieldImageByType_IIII;
		}

		static IntPtr n_GetGraphicFieldImageByType_IIII (IntPtr jnienv, IntPtr native__this, int fieldType, int source, int pageIndex, int light)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same forwarding path as the shorter overloads, now with light as the fourth int.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetGraphicFieldImageByType (fieldType, source, pageIndex, light));
		}

		/// <summary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides graphic fields image with source priority.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Graphic field image saved to Bitmap. Null if document has no graphic field.</para>
		/// </returns>
		/// <java-name>
		/// getGraphicFieldImageByType
		/// </java-name>
		/// <jni-signature>
		/// (IIII)Landroid/graphics/Bitmap;
		/// </jni-signature>
		[global::Android.Runtime.Register ("getGraphicFieldImageByType", "(IIII)Landroid/graphics/Bitmap;", "GetGetGraphicFieldImageByType_IIIIHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetGraphicFieldImageByType ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EGraphicFieldType", Fields = new [] { "GfPortrait", "GfFingerpr", "GfEye", "GfSignature", "GfBarCode", "GfProofOfCitizenship", "GfDocumentImage", "GfColorDynamic", "GfGhostPortrait", "GfStamp", "GfPortraitOfChild", "GfOther", "GfFingerLeftThumb", "GfFingerLeftIndex", "GfFingerLeftMiddle", "GfFingerLeftRing", "GfFingerLeftLittle", "GfFingerRightThumb", "GfFingerRightIndex", "GfFingerRightMiddle", "GfFingerRightRing", "GfFingerRightLittle" })] int fieldType, int source, int pageIndex, [global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_Lights", Fields = new [] { "None", "RprmLightUv", "RprmLightWhiteFull", "RprmLightIr", "RPRMLightIRTOP", "RPRMLightIRSIDE", "RPRMLightIRFull", "RprmLightOvd" })] int light)
		{
			// The four-int form adds light. The IntDef attributes on fieldType and light list the
			// intended constant names but are not checked at run time, so any int is forwarded.
			const string __id = "getGraphicFieldImageByType.(IIII)Landroid/graphics/Bitmap;";
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (fieldType);
			__args [1] = new JniArgumentValue (source);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (light);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector for getQualityResult(I). The delegate shape _JniMarshal_PPI_I ends in I, an
		/// int return, because this Java method returns a jint rather than an object.
		/// </summary>
		static Delegate GetGetQualityResult_IHandler ()
		{
			if (cb_getQualityResult_I == null)
				cb_getQualityResult_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetQualityResult_I);
			return cb_getQualityResult_I;
		}

		static int n_GetQualityResult_I (IntPtr jnienv, IntPtr native__this, int imageQualityCheckType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int is returned directly; a primitive needs no handle conversion, unlike the
			// Bitmap and field callbacks.
			return __this.GetQualityResult (imageQualityCheckType);
		}

		/// <summary>
		///  <para>Method provides quality check results access.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides quality check results access.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Less than 0 if no result for this check type. 0 if good result, more than 0 otherwise.</para>
		/// </returns>
		/// <java-name>
		/// getQualityResult
		/// </java-name>
		/// <jni-signature>
		/// (I)I
		/// </jni-signature>
		[global::Android.Runtime.Register ("getQualityResult", "(I)I", "GetGetQualityResult_IHandler")]
		public virtual unsafe int GetQualityResult ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EImageQualityCheckType", Fields = new [] { "IqcImageGlares", "IqcImageFocus", "IqcImageResolution", "IqcImageColorness", "IqcPerspective", "IqcBounds", "IqcScreenCapture", "IqcPortrait" })] int imageQualityCheckType)
		{
			const string __id = "getQualityResult.(I)I";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (imageQualityCheckType);
			// InvokeVirtualInt32Method yields the jint itself, so there is no reference to release
			// and no null case.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the two-int quality overload, with delegate shape _JniMarshal_PPII_I to
		/// match n_GetQualityResult_II.
		/// </summary>
		static Delegate GetGetQualityResult_IIHandler ()
		{
			if (cb_getQualityResult_II == null)
				cb_getQualityResult_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetQualityResult_II);
			return cb_getQualityResult_II;
		}

		static int n_GetQualityResult_II (IntPtr jnienv, IntPtr native__this, int imageQualityCheckType, int securityFeature)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the check type and security feature unchanged to the managed virtual.
			return __this.GetQualityResult (imageQualityCheckType, securityFeature);
		}

		/// <summary>
		///  <para>Method provides quality check results access. Can be used with EIQCSecurityFeature check type.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides quality check results access. Can be used with EIQCSecurityFeature check type.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Less than 0 if no result for this check type. 0 if good result, more than 0 otherwise.</para>
		/// </returns>
		/// <java-name>
		/// getQualityResult
		/// </java-name>
		/// <jni-signature>
		/// (II)I
		/// </jni-signature>
		[global::Android.Runtime.Register ("getQualityResult", "(II)I", "GetGetQualityResult_IIHandler")]
		public virtual unsafe int GetQualityResult ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EImageQualityCheckType", Fields = new [] { "IqcImageGlares", "IqcImageFocus", "IqcImageResolution", "IqcImageColorness", "IqcPerspective", "IqcBounds", "IqcScreenCapture", "IqcPortrait" })] int imageQualityCheckType, [global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_SecurityFeatureType", Fields = new [] { "SecurityFeatureTypeFill", "SecurityFeatureTypeBlank", "SecurityFeatureTypePhoto", "SecurityFeatureTypeMrz", "SecurityFeatureTypePortraitComparisonVsGhost", "SecurityFeatureTypePortraitComparisonVsRfid", "SecurityFeatureTypePortraitComparisonVsVisual", "SecurityFeatureTypePatternDifferentLinesThickness", "SecurityFeatureTypePortraitComparisonVsCamera", "SecurityFeatureTypePortraitComparisonRfidVsCamera", "None" })] int securityFeature)
		{
			// Two-int quality id; securityFeature is passed as a plain int, so the wrapper does
			// not check it against its IntDef names.
			const string __id = "getQualityResult.(II)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (imageQualityCheckType);
			// securityFeature must stay in the second slot to match the Java parameter order.
			__args [1] = new JniArgumentValue (securityFeature);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for the three-int quality overload, which adds pageIndex to the delegate
		/// shape.
		/// </summary>
		static Delegate GetGetQualityResult_IIIHandler ()
		{
			if (cb_getQualityResult_III == null)
				cb_getQualityResult_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetQualityResult_III);
			return cb_getQualityResult_III;
		}

		static int n_GetQualityResult_III (IntPtr jnienv, IntPtr native__this, int imageQualityCheckType, int securityFeature, int pageIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The three ints are passed in Java order: check type, security feature, page.
			return __this.GetQualityResult (imageQualityCheckType, securityFeature, pageIndex);
		}

		/// <summary>
		///  <para>Method provides quality check results access. Can be used with EIQCSecurityFeature check type.</para>
		/// </summary>
		/// <getsummary>
		///  <para>Method provides quality check results access. Can be used with EIQCSecurityFeature check type.</para>
		/// </getsummary>
		/// <returns>
		///  <para>Less than 0 if no result for this check type. 0 if good result, more than 0 otherwise.</para>
		/// </returns>
		/// <java-name>
		/// getQualityResult
		/// </java-name>
		/// <jni-signature>
		/// (III)I
		/// </jni-signature>
		[global::Android.Runtime.Register ("getQualityResult", "(III)I", "GetGetQualityResult_IIIHandler")]
		public virtual unsafe int GetQualityResult ([global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.EImageQualityCheckType", Fields = new [] { "IqcImageGlares", "IqcImageFocus", "IqcImageResolution", "IqcImageColorness", "IqcPerspective", "IqcBounds", "IqcScreenCapture", "IqcPortrait" })] int imageQualityCheckType, [global::Android.Runtime.IntDefAttribute (Type = "Com.Lorbevel.Documentreader.Api.Enums.ERPRM_SecurityFeatureType", Fields = new [] { "SecurityFeatureTypeFill", "SecurityFeatureTypeBlank", "SecurityFeatureTypePhoto", "SecurityFeatureTypeMrz", "SecurityFeatureTypePortraitComparisonVsGhost", "SecurityFeatureTypePortraitComparisonVsRfid", "SecurityFeatureTypePortraitComparisonVsVisual", "SecurityFeatureTypePatternDifferentLinesThickness", "SecurityFeatureTypePortraitComparisonVsCamera", "SecurityFeatureTypePortraitComparisonRfidVsCamera", "None" })] int securityFeature, int pageIndex)
		{
			const string __id = "getQualityResult.(III)I";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (imageQualityCheckType);
			__args [1] = new JniArgumentValue (securityFeature);
			__args [2] = new JniArgumentValue (pageIndex);
			// The int that Java returns is handed back unchanged, keeping its documented sign
			// meaning.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Connector for getTextFieldByType(I), registered like the others. It uses the same
		/// _JniMarshal_PPI_L shape as the one-int image lookup because it too takes one int and
		/// returns a reference.
		/// </summary>
		static Delegate GetGetTextFieldByType_IHandler ()
		{
			if (cb_getTextFieldByType_I == null)
				cb_getTextFieldByType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTextFieldByType_I);
			return cb_getTextFieldByType_I;
		}

		static IntPtr n_GetTextFieldByType_I (IntPtr jnienv, IntPtr native__this, int fieldType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorbevel.Documentreader.Api.Results.DocumentReaderResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever GetTextFieldByType(fieldType) returns is turned into a new local reference
			// for Java, the same path the image callbacks use.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetTextFieldByType (fieldType));
		}
	}
}
