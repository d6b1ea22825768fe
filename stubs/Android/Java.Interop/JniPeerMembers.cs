// Stands in for Java.Interop's JniPeerMembers with its JniInstanceMethods, JniInstanceFields and JniStaticMethods.
using System;

namespace Java.Interop {

	// Members are named by "name.signature". Fields are kept on the object in the in-memory heap, so a value set
	// reads back; methods run the Java-side behaviour a class has here, else answer with the default of their type.

	public class JniPeerMembers {
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ?? (type = new JniType (JniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }

		static void Split (string encodedMember, out string name, out string signature)
		{
			int dot = encodedMember.IndexOf ('.');
			name = encodedMember.Substring (0, dot);
			signature = encodedMember.Substring (dot + 1);
		}

		static JniObjectReference Reference (object value) =>
			new JniObjectReference (JniHeap.NewRef (JniHeap.Box (value)), JniObjectReferenceType.Local);

		public sealed class JniInstanceMethods {
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				var instance = new JavaInstance (JniHeap.ClassFor (declaringType ?? members.ManagedPeerType));
				return new JniObjectReference (JniHeap.NewRef (instance), JniObjectReferenceType.Local);
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var instance = JniHeap.Instance (self);
				var init = instance.Class.FindMethod ("<init>." + constructorSignature);
				init?.Invoke (instance, JniArgumentValue.ReadAll (constructorSignature, parameters));
			}

			unsafe object Call (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Split (encodedMember, out var name, out var signature);
				return JniHeap.CallJava (JniHeap.Instance (self), name, signature, JniArgumentValue.ReadAll (signature, parameters));
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Call (encodedMember, self, parameters);
			}

			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (bool) Call (encodedMember, self, parameters);
			}

			public unsafe sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (sbyte) Call (encodedMember, self, parameters);
			}

			public unsafe char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (char) Call (encodedMember, self, parameters);
			}

			public unsafe short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (short) Call (encodedMember, self, parameters);
			}

			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (int) Call (encodedMember, self, parameters);
			}

			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (long) Call (encodedMember, self, parameters);
			}

			public unsafe float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (float) Call (encodedMember, self, parameters);
			}

			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (double) Call (encodedMember, self, parameters);
			}

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return Reference (Call (encodedMember, self, parameters));
			}

			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Call (encodedMember, self, parameters);
			}

			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (bool) Call (encodedMember, self, parameters);
			}

			public unsafe sbyte InvokeNonvirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (sbyte) Call (encodedMember, self, parameters);
			}

			public unsafe char InvokeNonvirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (char) Call (encodedMember, self, parameters);
			}

			public unsafe short InvokeNonvirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (short) Call (encodedMember, self, parameters);
			}

			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (int) Call (encodedMember, self, parameters);
			}

			public unsafe long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (long) Call (encodedMember, self, parameters);
			}

			public unsafe float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (float) Call (encodedMember, self, parameters);
			}

			public unsafe double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (double) Call (encodedMember, self, parameters);
			}

			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return Reference (Call (encodedMember, self, parameters));
			}

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Call (encodedMember, self, parameters);
			}

			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (bool) Call (encodedMember, self, parameters);
			}

			public unsafe sbyte InvokeAbstractSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (sbyte) Call (encodedMember, self, parameters);
			}

			public unsafe char InvokeAbstractCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (char) Call (encodedMember, self, parameters);
			}

			public unsafe short InvokeAbstractInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (short) Call (encodedMember, self, parameters);
			}

			public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (int) Call (encodedMember, self, parameters);
			}

			public unsafe long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (long) Call (encodedMember, self, parameters);
			}

			public unsafe float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (float) Call (encodedMember, self, parameters);
			}

			public unsafe double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (double) Call (encodedMember, self, parameters);
			}

			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return Reference (Call (encodedMember, self, parameters));
			}
		}

		public sealed class JniInstanceFields {
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members)
			{
				this.members = members;
			}

			static object Get (string encodedMember, IJavaPeerable self) => JniHeap.Field (self, encodedMember);

			static void Set (string encodedMember, IJavaPeerable self, object value) => JniHeap.SetField (self, encodedMember, value);

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self)
			{
				return (bool) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, bool value)
			{
				Set (encodedMember, self, value);
			}

			public sbyte GetSByteValue (string encodedMember, IJavaPeerable self)
			{
				return (sbyte) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, sbyte value)
			{
				Set (encodedMember, self, value);
			}

			public char GetCharValue (string encodedMember, IJavaPeerable self)
			{
				return (char) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, char value)
			{
				Set (encodedMember, self, value);
			}

			public short GetInt16Value (string encodedMember, IJavaPeerable self)
			{
				return (short) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, short value)
			{
				Set (encodedMember, self, value);
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self)
			{
				return (int) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, int value)
			{
				Set (encodedMember, self, value);
			}

			public long GetInt64Value (string encodedMember, IJavaPeerable self)
			{
				return (long) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, long value)
			{
				Set (encodedMember, self, value);
			}

			public float GetSingleValue (string encodedMember, IJavaPeerable self)
			{
				return (float) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, float value)
			{
				Set (encodedMember, self, value);
			}

			public double GetDoubleValue (string encodedMember, IJavaPeerable self)
			{
				return (double) Get (encodedMember, self);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, double value)
			{
				Set (encodedMember, self, value);
			}

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
			{
				return Reference (Get (encodedMember, self));
			}

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
			{
				Set (encodedMember, self, JniHeap.Target (value.Handle));
			}
		}

		public sealed class JniStaticMethods {
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			unsafe object Call (string encodedMember, JniArgumentValue* parameters)
			{
				Split (encodedMember, out var name, out var signature);
				return JniHeap.CallStatic (members.JniPeerTypeName, name, signature, JniArgumentValue.ReadAll (signature, parameters));
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			{
				Call (encodedMember, parameters);
			}

			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (bool) Call (encodedMember, parameters);
			}

			public unsafe sbyte InvokeSByteMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (sbyte) Call (encodedMember, parameters);
			}

			public unsafe char InvokeCharMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (char) Call (encodedMember, parameters);
			}

			public unsafe short InvokeInt16Method (string encodedMember, JniArgumentValue* parameters)
			{
				return (short) Call (encodedMember, parameters);
			}

			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters)
			{
				return (int) Call (encodedMember, parameters);
			}

			public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters)
			{
				return (long) Call (encodedMember, parameters);
			}

			public unsafe float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (float) Call (encodedMember, parameters);
			}

			public unsafe double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (double) Call (encodedMember, parameters);
			}

			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return Reference (Call (encodedMember, parameters));
			}
		}
	}
}
