/*
 * Ordered list of states for one Toggle. The parameterless Create appends a state whose name is
 * made unique against the existing names. The parameterized Create, used by serialized designer
 * code, updates the state with the given name or appends a new one, so replaying it does not
 * duplicate states. The indexer delegates to the base Find. CreateObject and CanPaste plug into
 * the base collection's add and paste operations.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using GALDALOR.Instruments.Common;
using System.Drawing;

namespace GALDALOR.Instruments.Toggle
{
	/// <summary>
	/// This class represents Toggle State Collection,which implements the IBaseCollection interface, all of its functionality and CreateObject() members
	/// </summary>
	public class ToggleStateCollection : BaseCollection		
	{
		
		internal ToggleStateCollection( IBaseControl basecontrol) : base( basecontrol )
		{
			_name = "ToggleStates";
			_rootChildName = "ToggleState";
		}

		private bool NameFound(String name)
		{
			bool found = false;
			foreach (ToggleState ts in _list)
			{
				if (((IBaseObject)ts).GetName() == name)
				{
					found = true;
					break;
				}
			}
			return found;
		}

		private String GetUniqueName(String requestedName)
		{
			// Example: "State1" is taken, so trailing digits are trimmed to "State", then
			// "State1", "State2" and so on are tried until one is free. A name made only of digits
			// trims to "", which gives "1", "2", and so on.
			if (!NameFound(requestedName))
			{
				return requestedName;
			}

			String filter = "0123456789";
			String parentBase = requestedName;
			parentBase = parentBase.TrimEnd(filter.ToCharArray());
			String newName;
			int i=1;
			do
			{
				newName = parentBase + i;
				i++;
			}
			while (NameFound(newName));
			
			return newName;
		}



		[Description("Creates a new ToggleState that is initialized with the specified parameters.")]
		public ToggleState Create(string name,
			string imageIndex,
			System.Drawing.Color backColor,
			System.Drawing.Color borderColor,
			BevelTypeEnum borderType,
			int borderWidth,
			String text,
			System.Drawing.Color textColor,
			Double textPositionX,
			Double textPositionY,
			Double textOrientation,
			System.Drawing.Font font)
		{		
			ToggleState ts = null;
			bool found = false;
			// Looks for an existing state with this exact name; when one is found, its properties
			// are overwritten in place.
			foreach (ToggleState g in _list)
			{
				if (((IBaseObject)g).GetName() == name)
				{
					ts = g;
					found = true;
					break;
				}
			}
			
			if (!found)
			{
				ts = new ToggleState(_control, this);
			}
			
			((IBaseObject)ts).PutName(name);
			// Goes through the Image setter, so during initialization the picture is applied later
			// by EndInit.
			ts.Image = imageIndex;

			ts.BorderColor = borderColor;
			ts.BorderType = borderType;
			ts.BorderWidth = borderWidth;
			ts.Text = text;
			ts.TextColor = textColor;

			ts.Color = backColor;
			ts.TextPosition.X = (float)textPositionX;
			ts.TextPosition.Y = (float)textPositionY;
			ts.TextOrientation = (float)textOrientation;
			ts.TextFont = font;	
			
			// A new state is appended only after it is fully configured. The repaint below runs in
			// both the new and the existing case.
			if (!found)
			{
				_list.Add(ts);
			}
			
			StaticUpdate();
			return ts;

		}

		public ToggleState Create() 
		{
			ToggleState ts = new ToggleState(_control, this);
			((IBaseObject)ts).PutName(GetUniqueName(((IBaseObject)ts).GetName()));
			_list.Add(ts);
			this.StaticUpdate();
			return ts;
		}

		public ToggleState this[object Index]
		{
			get 
			{
				return (ToggleState)((IBaseCollection)this).Find(Index);
			}
		}

		protected override IBaseObject CreateObject() 
		{
			return Create();
		}
		protected override bool CanPaste(object pasteobject) 
		{
            // Only ToggleState objects can be pasted into this collection.
            if (pasteobject is ToggleState)
            {
                return true;
            }
            return false;
		}
	}
}
