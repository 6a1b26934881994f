/*
 * Property-grid drop-down editor for a toggle state's image name. EditValue reaches the owning
 * control through the edited ToggleState and fills a list with "[none]" followed by each image
 * name in that control's image collection. It preselects the current name, shows the list, and
 * returns the chosen name or "[none]". PaintValue draws a framed preview of the named image in the
 * grid cell. Both methods reassign the shared field ic before reading it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Toggle
{
	public class IconDropDownTS : System.Drawing.Design.UITypeEditor
	{
		IWindowsFormsEditorService edSvc;
		ImageCollection ic;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null)
				{
					ListBoxEditorCtrl ctrl = new ListBoxEditorCtrl();
					ctrl.edSvc = edSvc;
					ctrl.Items.Add("[none]");
					// The control is expected to implement IUsesImages; a null Images collection
					// is treated as empty.
					ic =((IUsesImages)((IBaseObject)context.Instance).GetBaseControl()).Images;

					if (ic != null)
					foreach (IBaseObject image in ic)
					{
						ctrl.Items.Add(((ImageObject)image).Name);
					}

					// The edited instance is cast to ToggleState here, so this editor assumes it
					// is attached to a ToggleState property; the current name is read from the
					// state's background picture.
					ImageWrapper imagewrapper = ((ToggleState)context.Instance)._background.BackPicture;

					if (imagewrapper.Index == "[none]")
					{
						ctrl.SelectedIndex = 0;
					}
					else
					{
						String selected = imagewrapper.Index;
						// Item 0 is "[none]", so the list index is the image's position plus 1. If
						// no name matches, "[none]" is selected.
						int index = 1;
						// Trace: with images A, B, C and "B" selected, the loop breaks with index
						// 2, list item 2. With no match the loop ends at image count + 1, which
						// equals Items.Count, so the check below falls back to 0.
						if (ic != null)
						foreach (ImageObject image in ic)
						{
							if (image.Name == selected)
							{
								break;
							}
							index++;
						}
						ctrl.SelectedIndex = index < ctrl.Items.Count ? index : 0;
					}

					edSvc.DropDownControl(ctrl);

					// Picking "[none]" (index 0) or leaving nothing selected (index -1) both
					// return "[none]".
					if (ctrl.SelectedIndex <= 0)
					{
						value = "[none]";
					}
					else
					{
						value = ctrl.Items[ctrl.SelectedIndex];
					}

					return value;
				}
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			if (e.Context.Instance == null || ((string)e.Value) == "[none]")
			{
				return;
			}
			// The image is looked up by its name in the control's collection.
			ic =((IUsesImages)((IBaseObject)e.Context.Instance).GetBaseControl()).Images;
			Image img = (Image)ic[(string)e.Value];
					
			Rectangle rect = e.Bounds;
			rect.Inflate(-1, -1);
			
			System.Drawing.Pen pen = System.Drawing.SystemPens.WindowFrame;
			// The frame is drawn even when no image is found. The image itself is stretched over
			// the full cell bounds, on top of the frame.
			e.Graphics.DrawRectangle(pen, rect);

			if (img != null)
			{
				e.Graphics.DrawImage(img, e.Bounds);
			}
		}
	}
}
