using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorbevel.Common {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorbevel.common']/interface[@name='ICameraCallbacks']"
	[Register ("com/lorbevel/common/ICameraCallbacks", "", "")]
	public partial interface ICameraCallbacks : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/interface[@name='ICameraCallbacks']/method[@name='onCameraOpened' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onCameraOpened", "(Z)V", "")]
		void OnCameraOpened (bool success);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorbevel.common']/interface[@name='ICameraCallbacks']/method[@name='onFrame' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onFrame", "([B)V", "")]
		void OnFrame (byte[]? data);
	}
}
