using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Reads and writes an object's settings as attributes of one XML element; child objects
	/// and collections get child elements. A value equal to its default is not written.
	/// </summary>
	public class XMLPersist
	{
		XmlElement _element;

		public XMLPersist(XmlElement element)
		{
			_element = element;
		}

		public XmlElement Element
		{
			get { return _element; }
		}

		public void AddValue<T>(string name, T value, T defaultValue)
		{
			if (!Equals(value, defaultValue))
				_element.SetAttribute(name, ToText(value));
		}

		public void GetValue<T>(string name, ref T value, T defaultValue)
		{
			value = _element.HasAttribute(name) ? (T)FromText(typeof(T), _element.GetAttribute(name)) : defaultValue;
		}

		public object GetValue(string name, object value, object defaultValue)
		{
			return _element.HasAttribute(name) ? FromText(defaultValue.GetType(), _element.GetAttribute(name)) : defaultValue;
		}

		public void AddValue(string name, IBaseObject o)
		{
			XmlElement child = _element.OwnerDocument.CreateElement(name);
			_element.AppendChild(child);
			o.WriteXML(new XMLPersist(child));
		}

		public void GetValue(string name, IBaseObject o)
		{
			XmlElement child = _element[name];
			if (child != null)
				o.ReadXML(new XMLPersist(child));
		}

		static string ToText(object value)
		{
			if (value == null)
				return "";
			if (value is PointF)
			{
				PointF p = (PointF)value;
				return p.X.ToString("R", CultureInfo.InvariantCulture) + ";" + p.Y.ToString("R", CultureInfo.InvariantCulture);
			}
			return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
		}

		static object FromText(Type type, string text)
		{
			if (type == typeof(PointF))
			{
				string[] xy = text.Split(';');
				return new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			}
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
		}

		/// <summary>
		/// Makes an empty document whose root element is named name.
		/// </summary>
		public static XMLPersist Create(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement(name));
			return new XMLPersist(doc.DocumentElement);
		}
	}

	/// <summary>
	/// XML text that a form's resources keep for a component (for example an ImageCollection's images).
	/// </summary>
	[Serializable]
	public class XMLDataType
	{
		string _xml;

		public XMLDataType(string xml)
		{
			_xml = xml;
		}

		public string Xml
		{
			get { return _xml; }
		}

		public XMLPersist Open()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(_xml);
			return new XMLPersist(doc.DocumentElement);
		}
	}
}
