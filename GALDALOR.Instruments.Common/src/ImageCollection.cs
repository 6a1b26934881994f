using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Named images that instruments draw by name. DataStream holds them as XML (PNG in base64),
	/// which is what a form's resources keep.
	/// </summary>
	[ToolboxItem(true)]
	public class ImageCollection : Component, IEnumerable
	{
		ArrayList _list = new ArrayList();

		public int Count
		{
			get { return _list.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public ImageObject Add(string name, Image image)
		{
			ImageObject o = new ImageObject(name, image);
			_list.Add(o);
			return o;
		}

		public Image this[string name]
		{
			get
			{
				foreach (ImageObject o in _list)
					if (o.Name == name)
						return o.Image;
				return null;
			}
		}

		[Browsable(false)]
		public XMLDataType DataStream
		{
			get
			{
				XMLPersist info = XMLPersist.Create("Images");
				foreach (ImageObject o in _list)
					info.AddValue("Image", o);
				return new XMLDataType(info.Element.OuterXml);
			}
			set
			{
				_list.Clear();
				if (value == null)
					return;
				foreach (XmlNode n in value.Open().Element.ChildNodes)
					if (n is XmlElement)
						((IBaseObject)Add("", null)).ReadXML(new XMLPersist((XmlElement)n));
			}
		}
	}

	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class ImageObject : BaseCollectionObject
	{
		Image _image;

		public ImageObject(string name, Image image)
		{
			_name = name;
			_image = image;
		}

		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}

		protected override void WriteXML(XMLPersist info)
		{
			base.WriteXML(info);
			if (_image != null)
				using (MemoryStream s = new MemoryStream())
				{
					_image.Save(s, ImageFormat.Png);
					info.AddValue("Data", Convert.ToBase64String(s.ToArray()), "");
				}
		}

		protected override void ReadXML(XMLPersist info)
		{
			base.ReadXML(info);
			string data = "";
			info.GetValue("Data", ref data, "");
			_image = data.Length == 0 ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(data)));
		}
	}
}
