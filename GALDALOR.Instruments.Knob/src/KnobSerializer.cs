/*
 * Design-time CodeDOM serializer that hands reading and writing to the serializer the manager
 * gives for Knob's base class, and after writing clears the control's dirty flag through
 * SetDirty(false).
 */
using System.ComponentModel.Design.Serialization;

namespace GALDALOR.Instruments.Knob
{
	/// <summary>
	/// Writes a Knob's code through the base control's serializer, then marks it unchanged.
	/// </summary>
	public class KnobSerializer : CodeDomSerializer
	{
		public override object Deserialize(IDesignerSerializationManager manager, object codeDomObject)
		{
			CodeDomSerializer serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Knob).BaseType, typeof(CodeDomSerializer));
			return serializer.Deserialize(manager, codeDomObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			CodeDomSerializer serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Knob).BaseType, typeof(CodeDomSerializer));
			// A value that is not an IBaseControl makes the next cast throw after its code has
			// been written.
			object result = serializer.Serialize(manager, value);
			((GALDALOR.Instruments.Common.IBaseControl)value).SetDirty(false);
			return result;
		}
	}
}
