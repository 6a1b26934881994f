/*
 * Writes and reads designer code for a Toggle. Both directions delegate to the CodeDom serializer
 * registered for Toggle's base type. After delegating, Serialize clears the control's dirty flag.
 * If the base result is a statement collection and the instance can be referenced, it appends one
 * States.Create(...) call per state. Because States is hidden from normal serialization, these
 * calls are how the states reach the generated code.
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime;
using System.CodeDom;

namespace GALDALOR.Instruments.Toggle
{
	public class ToggleSerializer : CodeDomSerializer
	{

		public override object Deserialize(IDesignerSerializationManager manager, object codeDomObject)
		{
			
			// The Create statements emitted by Serialize are ordinary method calls, so no custom
			// reading is added here.
			CodeDomSerializer baseWFCSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Toggle).BaseType, typeof(CodeDomSerializer));
			return baseWFCSerializer.Deserialize(manager, codeDomObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{	
			CodeDomSerializer baseWFCSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Toggle).BaseType, typeof(CodeDomSerializer));
			// First, do serialisation we get from base WFC serialiser.
			object codeObject = baseWFCSerializer.Serialize(manager, value);

			((GALDALOR.Instruments.Common.IBaseControl)value).SetDirty(false);

			// Now add the rest
			if (codeObject is CodeStatementCollection)
			{
				// If base serializer returned a statement collection then collect it
				// (we'll access it later)
				CodeStatementCollection statements = (CodeStatementCollection)codeObject;

				// Produce an expression that references the instance of a current object
				CodeExpression objectExpression = SerializeToExpression(manager, value);

				// Without an expression for the instance, no Create calls can be targeted, and
				// only the base statements are returned.
				if (objectExpression != null)
				{
					Toggle toggle = (Toggle)value;

					//serialize all the states
					foreach (ToggleState ts in toggle.States)
					{			
						CodePropertyReferenceExpression temp = new CodePropertyReferenceExpression(objectExpression, "States");
						CodeMethodInvokeExpression temp2 = new CodeMethodInvokeExpression(temp, "Create");	

						// Arguments must follow the parameter order of the twelve-argument Create
						// overload: name, image, back colour (ts.Color), border colour, border
						// type, border width, text, text colour, X, Y, orientation, font. Because
						// Create updates an existing state with the same name, running these
						// statements again does not duplicate states.
						temp2.Parameters.Add(SerializeToExpression(manager, ((GALDALOR.Instruments.Common.IBaseObject)ts).GetName()));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.Image));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.Color));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.BorderColor));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.BorderType));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.BorderWidth));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.Text));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.TextColor));
						// The position is emitted as two separate floats. Create receives them as
						// doubles and casts them back to float.
						temp2.Parameters.Add(SerializeToExpression(manager, ts.TextPosition.X));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.TextPosition.Y));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.TextOrientation));	
						temp2.Parameters.Add(SerializeToExpression(manager, ts.TextFont));	

						statements.Add(temp2);
					}
				}
			}

			// Return the modified object
			return codeObject;
		}
	}
}
